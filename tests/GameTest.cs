using System;
using System.IO;
using System.Reflection;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the example's host afresh and drives it with the host's own commands.
public abstract class GameTest {
	readonly StringWriter log = new StringWriter();

	protected GameTest() {
		Console.SetOut(log);
		InAppBilling.answerPaid = false;
		foreach (Type t in new[] { typeof(Singleton<GameController>), typeof(Singleton<MissionReader>) })
			t.GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		Host.Start();
		log.GetStringBuilder().Clear();
	}

	protected static GameController Game { get { return Singleton<GameController>.Instance; } }

	protected string Log { get { return log.ToString(); } }

	protected string LastScene {
		get { return Log.Split('\n').Last(l => l.StartsWith("LoadLevel ")).Substring(10).Trim(); }
	}

	protected void Do(params string[] commands) {
		foreach (string c in commands)
			Host.Do(c);
	}

	// Runs the commands and gives the newest screen's script.
	protected T Do<T>(params string[] commands) where T : Component {
		Do(commands);
		return (T)Host.Newest();
	}

	protected static bool IsOpen(Component screen) {
		return Player.objects.Contains(screen.gameObject);
	}
}
