/*
 * Plays the battle music and bends it as the fight goes: Start picks the opening clip from the
 * story stage, and Update reads the battle controller's HP, attack, time, phase and event fields
 * each frame in battle_1. playingNow is the state these checks share: 0 while the battle track
 * plays, 1 once it has been muted, and 2 once a follow-up clip from musics is playing. The object
 * lives across scene loads so the music can run on into result_1, and it removes itself in any
 * other scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;//シーン管理用


public class AudioControllerBattle : MonoBehaviour {

	GameObject BattleController;
	ControllerCodeBattle ControllerCodeBattle;
	public AudioClip[] musics ;//0ゲーム中 1開始・終了 2注意喚起 3ボス1 4ボス2
	AudioSource AudioSource;
	public int playingNow=0;


	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(this);
		// ControllerCodeBattle is only found when starting in battle_1; Update reads it only there.
		if(SceneManager.GetActiveScene().name=="battle_1"){
			BattleController = GameObject.Find ("BattleController");
			ControllerCodeBattle = BattleController.GetComponent<ControllerCodeBattle> ();
		}

		AudioSource = gameObject.GetComponent<AudioSource> ();
		AudioSource.volume=SystemContentsList.BGMvolume;
		// Story 8 and 16 use musics[3], Story 20 uses musics[4], and every other value uses
		// musics[0].
		if (SystemDataList.Story != 8 && SystemDataList.Story != 16 && SystemDataList.Story != 20) {
			AudioSource.clip = musics [0];
		}
		if (SystemDataList.Story == 8 || SystemDataList.Story == 16) {
			AudioSource.clip = musics [3];
		}
		if (SystemDataList.Story == 20) {
			AudioSource.clip = musics [4];
		}
		AudioSource.volume=SystemContentsList.BGMvolume;
		AudioSource.pitch = 1f;
		AudioSource.Play ();
		playingNow=0;

	}
	
	// Update is called once per frame
	void Update () {

		// Destroy takes effect at the end of the frame, so the rest of Update still runs once, and
		// outside battle_1 it changes nothing.
		if(SceneManager.GetActiveScene().name!="battle_1"){
			if(SceneManager.GetActiveScene ().name!="result_1"){
				Destroy(gameObject);
			}
		}
//ピッチを上げるのは味方か敵が瀕死の時、以下を参照。
		if(SceneManager.GetActiveScene().name=="battle_1"){
			// The pitch goes to 1.5 when one hit would end either side (for example 12 HP against
			// an attack of 15), or when time reaches 18 before any event of 3000 or above. If no
			// branch matches, the pitch keeps its last value.
			if(ControllerCodeBattle.PlayerHpNow<=ControllerCodeBattle.EnemyAttackNow && playingNow==0 && ControllerCodeBattle.phase==0
			|| (ControllerCodeBattle.EnemyHpNow<=ControllerCodeBattle.PlayerAttackNow && playingNow==0 && ControllerCodeBattle.phase==0)
			|| (ControllerCodeBattle.BattleTime>=18 && ControllerCodeBattle.eventid<3000 && playingNow==0 && ControllerCodeBattle.phase==0)){
				AudioSource.pitch=1.5f;
			}else if(ControllerCodeBattle.PlayerCaused==1 && playingNow==0  || ControllerCodeBattle.EnemyCaused==1 && playingNow==0 ){
				AudioSource.pitch=0.8f;
			}else  if(playingNow==0 && ControllerCodeBattle.phase==0){
				AudioSource.pitch = 1f;
			}

			//味方か敵のHPが0になった場合playingNowを1に

			if(ControllerCodeBattle.PlayerHpNow<=0 && playingNow==0 ){//0は音楽再生中
				playingNow=1;//音楽の一時停止にかかるまでの1frameの間に繰り返し行われないように処理
				AudioSource.volume=0;
			}
			if(ControllerCodeBattle.EnemyHpNow<=0 && playingNow==0 ){
				playingNow=1;
				AudioSource.volume=0;
			}
			//カウントダウンが始まったら停止
			if(ControllerCodeBattle.BattleTime==24 && playingNow==0){
				playingNow=1;
				AudioSource.volume=0;

			}
			//知乗がロストした場合
			if(ControllerCodeBattle.eventid==3007 && playingNow==0){
				playingNow=1;
				AudioSource.volume=0;

			}

			// Only a muted track (state 1) is replaced, and state 2 blocks any later switch. If
			// the mute and the event come in the same frame, the new clip starts at once.
			if(ControllerCodeBattle.eventid==3001 && playingNow==1){
				playingNow=2;
				AudioSource.clip = musics [1];
				AudioSource.pitch = 1f;
				AudioSource.volume=SystemContentsList.BGMvolume;
				AudioSource.Play ();
			}
			if(ControllerCodeBattle.eventid==3004 && playingNow==1){
				playingNow=2;
				AudioSource.clip = musics [2];
				AudioSource.pitch = 1f;
				AudioSource.volume=SystemContentsList.BGMvolume;
				AudioSource.Play ();
			}
			if(ControllerCodeBattle.eventid==3008 && playingNow==1){
				playingNow=2;
				AudioSource.clip = musics [2];
				AudioSource.pitch = 1f;
				AudioSource.volume=SystemContentsList.BGMvolume;
				AudioSource.Play ();
			}
			if(ControllerCodeBattle.eventid==3011 && playingNow==1){
				playingNow=2;
				AudioSource.clip = musics [2];
				AudioSource.pitch = 1f;
				AudioSource.volume=SystemContentsList.BGMvolume;
				AudioSource.Play ();
			}

		}

	}
}
