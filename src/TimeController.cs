/*
 * Runs each round's countdown, the basket's movement and the pass or fail decision, and holds the
 * shared static round state (time, stage, score, combo window). Awake resets those statics, and
 * Start sets gameRunning so that Update counts down. From stage 2 on, Update slides the basket
 * back and forth. When time runs out, it compares curScore with targetScore and shows the
 * game-over window with the matching menu. MissionComplete clears gameRunning, which stops Update.
 * isCombo measures score gained within a six-second window of game time.
 */
using System;
using UnityEngine;

[Serializable]
public class TimeController : MonoBehaviour
{
public float gameTimeAllowed;
public GameObject room;
public Texture2D[] roomTextres;
public GameObject[] Balls;
private bool timedOut = false;
[NonSerialized]
public static float gameTime;
private float missionCompleteTime;
[NonSerialized]
public static int curStage;
[NonSerialized]
public static int curScore;
public AudioClip clockSound;
public AudioClip looseSound;
public AudioClip passSound;
public GameObject gameover_guiwindow;
public GameObject basketObject;
/// <summary>
/// Direction of the basket's patrol, true while moving towards +x.
/// </summary>
internal bool isRight = true;
/// <summary>
/// Seconds since resetBasket; the basket starts moving once this passes 8.
/// </summary>
internal float tempTime;
internal float tempPossition;
// =========combo check================
[NonSerialized]
internal static float curtime;
[NonSerialized]
internal static int lastScore;
[NonSerialized]
public static bool gameRunning = true;

public GUIText time;
public GUIText stage;
public GUIText score;
/// <summary>
/// Last whole second on which the clock ticked; starting at 60 lets the first tick fire at 10
/// seconds.
/// </summary>
internal int clockSoundTime = 60;

public TimeController()
{
missionCompleteTime = gameTimeAllowed;
}

// Awake is called first.
public virtual void  Awake()
{
timedOut = false;
// Statics outlive scene reloads, so each new round must reset them here.
gameTime = 60;
curtime = 60;
curStage = 1;
curScore = 0;
lastScore = 0;

int level = PlayerPrefs.GetInt("level");
// Maps saved levels 1 to 3 onto 0 to 2 (for example, 2 becomes 1); any other value becomes 0.
level = level>0 && level<4 ? --level : 0;
}

public virtual void  Start()
{
	gameRunning = true;
Bg_MusicPlay();
}

public virtual void  Bg_MusicPlay()
{
    if(PlayerPrefs.GetInt("sound")==1)
        audio.Play();
    else
        audio.Stop();
}

public virtual void  clockSoundPlay()
{
    if(PlayerPrefs.GetInt("sound")==1)
    audio.PlayOneShot(clockSound);
}

public virtual void  passSoundPlay()
{
    if(PlayerPrefs.GetInt("sound")==1)
    audio.PlayOneShot(passSound);
}

public virtual void  looseSoundPlay()
{
    if(PlayerPrefs.GetInt("sound")==1)
    audio.PlayOneShot(looseSound);
}



public virtual void  resetBasket()
{
    tempTime = 0.0f;
}

// Update is called once per frame by Unity.
//  Check to see if time has expired.
public virtual void  Update()
{
		if(gameRunning == false)
			return;
    gameTime -= Time.deltaTime;
    tempTime += Time.deltaTime;
    // Moves the basket between x -2.2 and 3.6 at curStage units per second, so stage 3 moves 3
    // units per second. Passing a bound flips isRight, and the other block then moves it back in
    // the same frame.
    if(curStage > 1 && tempTime > 8f){
        if(basketObject.transform.position.x < 3.6f && isRight)
            basketObject.transform.position += Vector3.right * curStage * Time.deltaTime;
        else
            isRight = false;
        if(basketObject.transform.position.x > -2.2f && !isRight)
            basketObject.transform.position -= Vector3.right * curStage * Time.deltaTime;
        else
            isRight = true;
    }
    
    
    // The int cast truncates, so one tick plays per whole second below 10: at 9.7 it ticks and
    // stores 9, and the next tick comes below 9.
    if(gameTime <= 10  && (int)gameTime != clockSoundTime){
        clockSoundPlay();
        clockSoundTime = (int)gameTime;
    }
    if(gameTime <= 0){
        resetBasket();
        // whichShowMenu 4 marks a pass and 2 a fail. For example, stage 2 needs 60 points.
        if( TimeController.curScore >= targetScore(TimeController.curStage) ){
            passSoundPlay();
            GUI_GamePlay.whichShowMenu = 4;
        }else{
            looseSoundPlay();
            GUI_GamePlay.whichShowMenu = 2;
        }
		gameover_guiwindow.active = true;
    }
    
    
    
		// The Android back key opens menu 1 and asks the AdvertisementManager object to show an
		// ad.
		if( Application.platform == RuntimePlatform.Android && Input.GetKeyUp(KeyCode.Escape) ) {
        GUI_GamePlay.whichShowMenu = 1;
        GameObject.Find("AdvertisementManager").SendMessage("showAdmobAd");
        gameover_guiwindow.active = true;
		}
}

public static int targetScore( int curStage )
{
    if(curStage <= 0 ) return 0;
    // Targets grow by 30 per stage, so stage 4 needs 120; stages of 0 or less need 0.
    return (curStage*30);
}

public virtual void  MissionComplete()
{
	if(gameRunning ==false)
		return;
	gameRunning = false;
}

/// <summary>
/// Example: curtime 50, gameTime 46, curScore 18, lastScore 10 gives 4 elapsed seconds and a gain
/// of 8, so true. Outside the open interval from 0 to 6 seconds, the window restarts at the current
/// time and score and false is returned. A true result leaves the window open.
/// </summary>
public static bool  isCombo()
{
    bool result = false;
    Debug.Log("is duration:" + (TimeController.curtime - TimeController.gameTime));
  
    if((TimeController.curtime - TimeController.gameTime) > 0 && (TimeController.curtime - TimeController.gameTime) < 6f ) {
        Debug.Log("is curScore:" + curScore + " lastScore:"+ lastScore);
        result = TimeController.curScore - TimeController.lastScore >= 6;
        Debug.Log("is result:" + result);
    }else{ // clear the last score
        TimeController.curtime = TimeController.gameTime;
        TimeController.lastScore = TimeController.curScore;
        return false;
    }
    return result;
}



public virtual void  Main()
{
}
}
