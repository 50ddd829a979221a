/*
 * Ball picker: a click marks this object's ball_no as chosen, lights its lamp, spins its ball fast
 * and slows the others, then saves the choice as "Ballm", which ch_ball reads.
 */
using System;
using UnityEngine;

[Serializable]
public class selectball : MonoBehaviour
{
    private RaycastHit hit;
    private Ray ray;
    public GameObject[] lights = new GameObject[3];
    public Rotate[] balls = new Rotate[3];
    private int[] speed = new int[] { 500, 10, 10};

    /// <summary>
    /// The default 100 matches no index from 0 to 2, so clicking with it unset turns every light
    /// off and slows all balls.
    /// </summary>
    public int ball_no = 100; 
    private float timer;

    public virtual void  Start()
       {
          

       }
    
    public virtual void  Update()
       {
        


          
       }
    public virtual void  OnMouseUp()
    {

        action_up();
    }
    
    public virtual void  action_up()
       {
          
         // Expects lights and balls to hold at least three entries; the selected ball gets speed
         // 200 and the others 10.
         for (int i = 0; i < 3; i++) {
               if (i == ball_no) {

                  lights[i].active = true;
                  Debug.Log("hit.collider.tag " + 0 );
                  speed[i] = 500;
                  balls[i].speed = 200;

               } else {

                  lights[i].active = false;

                  speed[i] = 10;
                  balls[i].speed = 10;


               }
         }
        Debug.Log("levelno");
        PlayerPrefs.SetInt("Ballm",ball_no);
}
    public virtual void  Main()
            {}

}
