using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the example as a player would and feeds it commands; each command's output comes back as text.
public abstract class Game
{
	readonly StringWriter output = new StringWriter();
	protected readonly string started;

	protected Game(RuntimePlatform platform = RuntimePlatform.LinuxPlayer)
	{
		// Redirected before the start, so the start-up output ends up in started.
		Console.SetOut(output);
		Program.Start(platform);
		started = Run();
	}

	protected string Run(params string[] commands)
	{
		foreach (var command in commands)
			Program.Run(command);
		var text = output.ToString();
		// Cleared, so each call returns only the output of its own commands.
		output.GetStringBuilder().Clear();
		return text;
	}

	protected static GameObject Find(string name)
	{
		// Several objects may share a name; the last one listed wins.
		return Engine.objects.Last(o => o.name == name);
	}

	protected static string Texture(string name)
	{
		return Find(name).GetComponent<GUITexture>().texture.name;
	}
}
