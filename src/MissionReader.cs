using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;

public class Stage {
	public int bonus;
	public int bonusCoins;
	public int saveMeCost;
	public float stageTime;
	public float saveMeTime;
}

public class Mission {
	public List<Stage> stages = new List<Stage>();
}

/// <summary>
/// The missions of Resources/Missions.xml and the one being played. Mission and stage numbers are 1-based.
/// </summary>
public class MissionReader : Singleton<MissionReader> {

	public List<Mission> missions = new List<Mission>();
	public Mission currentMission;
	public Stage currentStage;

	public MissionReader() {
		XmlDocument doc = new XmlDocument();
		doc.LoadXml((Resources.Load("Missions") as TextAsset).text);
		foreach (XmlNode missionNode in doc.SelectNodes("Missions/Mission")) {
			Mission mission = new Mission();
			foreach (XmlElement s in missionNode.SelectNodes("Stage")) {
				mission.stages.Add(new Stage {
					bonus = int.Parse(s.GetAttribute("bonus")),
					bonusCoins = int.Parse(s.GetAttribute("bonusCoins")),
					saveMeCost = int.Parse(s.GetAttribute("saveMeCost")),
					stageTime = float.Parse(s.GetAttribute("stageTime"), CultureInfo.InvariantCulture),
					saveMeTime = float.Parse(s.GetAttribute("saveMeTime"), CultureInfo.InvariantCulture)
				});
			}
			missions.Add(mission);
		}
		currentMission = missions[0];
		currentStage = currentMission.stages[0];
	}

	public void setCurrentMission(int missionNumber) {
		currentMission = missions[missionNumber - 1];
		Singleton<GameController>.Instance.SelectedMission = missionNumber;
		setCurrentStage(1);
	}

	public void setCurrentStage(int stageNumber) {
		currentStage = currentMission.stages[stageNumber - 1];
		Singleton<GameController>.Instance.selectedStage = stageNumber;
	}
}
