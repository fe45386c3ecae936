/*
 * Prepares a game scene: Awake equips guns, resets player blood and caches the "Games" object's
 * components in static fields, then Start hands the cached prefabs to the weapon, map and prop
 * managers and starts the game.
 */
using UnityEngine;

public class GamePlayR : MonoBehaviour { 

	/*  ==========================================

		GamePlayR

		***Desc:***
			Handles game play.
	 */
	public static GameResR gameRes;			//游戏资源预设
	public static MoveR move;				//移动
	public static EffectsManagerR effectsManager;		//特效
	public static ArmR arm;				//装备
	public static GameSoundResPlayR gameSoundResPlay = null;

	private bool bStartGame = false;
	
	//Game play
	private bool bGame = false;

	private void Awake(){ 	
		// Only ydcount 0 or 1 equips guns 2 and 3; any other count leaves equipment unchanged.
		if(GameR.gameManager.ydcount==0){
			GameR.weaponManager.EquipeGun(2);	
			GameR.weaponManager.EquipeGun(3);	
		}else if(GameR.gameManager.ydcount==1){
			GameR.weaponManager.EquipeGun(2);	
			GameR.weaponManager.EquipeGun(3);
		}
		PlayerRManager.player.blood=100;
		// These statics must be set here, because Start reads gameRes right after.
		gameSoundResPlay  = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResPlayR>();		
		gameRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameResR>();
		move = GameObject.FindGameObjectWithTag("Games").GetComponent<MoveR> ();
		effectsManager=GameObject.FindGameObjectWithTag("Games").GetComponent<EffectsManagerR>();
		arm=GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();
	}

	void Start(){
		// If weaponManager is null, no prefabs are set and StartGame is skipped.
		if(GameR.weaponManager != null && !bGame){
			GameR.weaponManager.SetWeaponsPref(gameRes.weapons);
			GameR.mapManager.SetMapsPref(gameRes.maps);
			GameR.propManager.SetDecoyPref(gameRes.decoy);
			bGame = true;
			bStartGame = true;
		}    
		if(bStartGame){
			// The flag is cleared first, so StartGame runs once per Start.
			bStartGame = false;
			GameR.gameManager.StartGame();
		}
	}

	void Update(){
	}
} 
