/*
 * Adds HeadShotScore to Score on each ScoreCalculateHeadShot call; Score starts at 0.
 */
using UnityEngine;

public class ScoreCalculator : MonoBehaviour {
	public int HeadShotScore = 100;
	public int Score;

	public void ScoreCalculateHeadShot () {
		Score += HeadShotScore;
	}
}
