/*
 * Abstract MonoBehaviour base declaring the game-flow states for subclasses.
 */
using UnityEngine;

abstract public class GameBase : MonoBehaviour {
	protected enum State
	{
		Init,
		Lobby,
		Room,
		GameReady,
		Play,
		Replay,
		EndTurn,
		EndGame,
		Exit
	}
}
