/*
 * Drives one lane stage. On load it hands its camera clips to the bowling camera, plays its
 * background loop only during game-related phases, moves to the local or rival position on each
 * turn, and sets the lane texture on its renderers. Lane textures are cached by asset id until
 * OnEndGame clears the cache.
 */
using UnityEngine;
using System.Collections.Generic;


public class BowlingStageObject : MonoBehaviourObject
{
	public string assetId;

	// camera animation
	public AnimationClip[] lobbyCameraAnims;
	public AnimationClip readyAnim;
	public AnimationClip followAnim;
	public AnimationClip followEndAnim;
	public AnimationClip viewReadyAnim;
	public AnimationClip viewFollowAnim;
	public AnimationClip viewFollowEndAnim;
	public Vector3	myPosition;
	public Vector3	rivalPosition;

	public AudioClip backgroundAudioClip;

	public Renderer[] laneRenderers;
	
	private Dictionary<string, Texture> m_dictLane = new Dictionary<string, Texture>();
	
	public void OnLoadComplete()
	{
		// camera animation load
		BowlingCamera camera = PrefabManager.Instance.bowlingCamera;

		if( camera != null){
			// Skipped when PrefabManager has no bowling camera.
			camera.Init( lobbyCameraAnims, readyAnim, followAnim, followEndAnim, viewReadyAnim, viewFollowAnim, viewFollowEndAnim );
		}
	}

	public void OnPhaseChange(CommonDefine.Phase phase)
	{ 	
		bool isBackgroundSoundPlay = false;

		switch( phase )
		{
		case CommonDefine.Phase.GameReady:
		case CommonDefine.Phase.Game:
		case CommonDefine.Phase.GameResult:
		case CommonDefine.Phase.SingleGame:
		case CommonDefine.Phase.OfflineGame:
		case CommonDefine.Phase.MinigameJackpotKing:
			isBackgroundSoundPlay = true;
			break;
		}

		// The loop starts or stops only when its state must change, so repeated calls in the same
		// kind of phase do not restart it.
		if ( !AudioManager.Instance.IsPlaying( backgroundAudioClip ) && isBackgroundSoundPlay )
			AudioManager.Instance.PlayAudioClip( backgroundAudioClip, true, AudioType.Effect );
		else if( AudioManager.Instance.IsPlaying( backgroundAudioClip ) && !isBackgroundSoundPlay )
			AudioManager.Instance.StopAudioClip( backgroundAudioClip );
	}
	
	void OnDisable()
	{
		// Disabling the stage stops the loop whatever the current phase.
		if (AudioManager.Instance.IsPlaying(backgroundAudioClip))
		{
			AudioManager.Instance.StopAudioClip(backgroundAudioClip);
		}
	}
	
	public void OnStartGame()
	{
	}

	public void OnEndGame()
	{
		m_dictLane.Clear();
	}

	public void OnPlayerTurn(bool isMine)
	{
		if( isMine ) 	_position = myPosition;
		else 			_position = rivalPosition;
	}
	
	public void SetLaneId(int laneId)
	{
		// This local assetId hides the assetId field inside this method.
		string assetId = EquipmentInfoManager.Instance.GetCollectEquipmentInfo(laneId).assetId;
		
		Texture laneTexture = null;
		// Textures are cached per asset id. Offline games load the default lane from Resources,
		// and other modes take the downloaded bundle asset. A null result is cached as well.
		if (m_dictLane.TryGetValue(assetId, out laneTexture) == false)
		{
			if( GameManager.Instance.CurrentGameMode == CommonDefine.GameMode.OffLineGame )
				laneTexture = (Texture)Resources.Load( "OffLine/Lane/DefaultLane" );
			else
				laneTexture = DownloadAssetManager.Instance.GetAsset<Texture>( "Lane", AssetBundleDefine.LaneAssetBundleName(assetId) );
			m_dictLane.Add(assetId, laneTexture);
		}
		
		// Every lane renderer gets the same texture in its _SubTex slot.
		foreach (Renderer r in laneRenderers)
			r.material.SetTexture( "_SubTex", laneTexture );
	}
}
