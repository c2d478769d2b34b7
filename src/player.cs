/*
 * Runs the player of a side-to-side runner: a key press plays a jump animation to the other side,
 * and enemy-tagged triggers either kill, are absorbed by a shield, or build power points. Three
 * kills of one kind with no other kind between start power mode, which plays that kind's animation
 * at time scale 2.6 and ignores damage until it ends. Other scripts multiply by the static health,
 * so 0 freezes score and enemies.
 */
using UnityEngine;



public class player : MonoBehaviour {

	/// <summary>
	/// Static, so it survives scene reloads; Start sets it back to 1 and a fatal hit sets it to 0.
	/// </summary>
	public static int health = 1;
	/// <summary>
	/// Base time scale, raised by shurikenEnemy as the score grows and restored after power mode.
	/// </summary>
	public static   float timescale = 1.2f;
	// 0 for bird , 1 for ninjaShuriken , 2 for squiral
	public enum PowerType {
		Bird,
		Shuriken,
		Squirrel,
		Nothing
	}
	public static player instance;



	void Awake () {
		instance = this;
	}

	public float animSpeed;
	Transform thisTransform;
	Animation myAnimation;

	void Start () {
		instance = this;
		GoogleAnalytics.instance.LogScreen("gameplayStyle3");
		Time.timeScale = timescale;
		playerAnimations = animation;
		health = 1;
		myAnimation = gameObject.animation;
		myAnimation["leftToRightJump"].speed 	 = animSpeed;
		myAnimation["rightToLeftJump"].speed 	 = animSpeed;
		
		// At a tenth of their speed, power mode, which ends when the animation stops, lasts ten
		// times the clip length.
		myAnimation["powerAnimation1"].speed = .1f;
		myAnimation["powerAnimation2"].speed =.1f;
		myAnimation["powerAnimation3"].speed =.1f;
		thisTransform = transform;
		// With powerCount 0 this hides the indicators and sets the count to -1.
		switchOffPowerRenderes();

	}


	Animation playerAnimations;
	public GameObject playAgainMenu;
	public bool isLeft = true;
	public AudioSource jumpAudio ;
	public AudioSource runAudio ;
	public AudioSource deathAudio ;
	public AudioSource slashAudio ;
	public AudioSource sqKillAudio ;
	public AudioSource beeKillAudio ;
	public AudioSource powerAudio ;
	public AudioSource shieldAudio ;
	public GrayscaleEffect grayEffect ;
	private float runAnimationTextureCount = 0;
	public float entranceSpeed =.1f ;
    public float runAnimationTextureSpeed;
	Vector3 target;

	float inverse = -1;
	
	
	
	void Update () {
	
		if(Application.isEditor){
		}

		if(health <= 0){
	
			myAnimation["leftToDie"].speed = .8f;
			myAnimation["rightToDie"].speed = .8f;
			// The death animation is picked once, by which half of the screen the player is on.
			if(!dieOnce){
				
				if(thisTransform.position.x < 0){
					myAnimation.Play("leftToDie");
				}else{
					myAnimation.Play("rightToDie");
				}
				dieOnce = true;
				
			}
			return;
		}
		// Only exactly three runs power mode; the sprite is mirrored every two seconds, first at x
		// -12.9, then +12.9.
		if(powerCount == 3){
			powerAudio.volume = 1 ;
		
			if(Time.timeSinceLevelLoad -	powerScaleTime > 2){
				thisTransform.localScale = new Vector3(12.9f*inverse, -12.9f,.3f);
				inverse *= -1f;

				powerScaleTime = Time.timeSinceLevelLoad;
			}
				if ( isBird ) 
				{
					playerSpritsController.instance. Bird();
				}					
				else if ( isSquirrel ) 
				{
					playerSpritsController.instance.  Squirrel();
				}					
				else if ( isShuriken )
				{
					playerSpritsController.instance.Ong();
				}	
		
			// When the power animation ends, the base time scale returns, points reset, and the
			// player takes the pose left by a left-to-right jump.
			if(!playerAnimations.isPlaying){

				Time.timeScale = timescale;
		
				powerCount = 0;
				showPowerRenders(0);
				thisTransform.localScale = new Vector3(-8, -8,.3f);
				isLeft = false;
				if(isShield){
					shieldPosition.transisitionState = 1;
				}
				isBird = isSquirrel = isShuriken = false;
			
			}
			runAudio.Stop();
			return;
		
		}
		// x squared under 90 means |x| below about 9.49: x 5 gives 25 and the mid-air sprite, x 10
		// gives 100 and running.
		if(Mathf.Pow( thisTransform.position.x,2) < 90){
		
			if(!runAudio.isPlaying){
				runAudio.Play();
			}

			playerSpritsController.instance.Lon();
			powerAudio.volume = 0 ;
		}else{
			if(!runAudio.isPlaying){
				runAudio.Play();
			}
			playerSpritsController.instance. Running();
			powerAudio.volume = 0 ;
			
		}
		
		if(Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.Joystick1Button0)){
			if(health != 0){
				// A press is ignored while the previous jump or a power animation still plays.
				if(myAnimation.isPlaying){
					return;
				}
				jumpAudio.Play();
				if(isLeft ){
					thisTransform.localScale = new Vector3(-8, -8,.3f);
					playerAnimations.Play("leftToRightJump");
					isLeft = false;
				}else {
					
					playerAnimations.Play("rightToLeftJump");
					thisTransform.localScale = new Vector3(8, -8,.3f);
					isLeft = true;
				}
			}
		}
		
	}
	
	public Transform shieldTransform;
	public  bool dieOnce = false;
	private float powerScaleTime = 0;
	private bool isShield = false;
	public Renderer shiledRender;
	
	public GameObject[] particleEfects;
	
   
	private float lastCollidedTime = 0;
	 Vector3 beforePowerPosition;
    
	
	private bool isDied = false;
	/// <summary>
	/// Shield pickups are destroyed and enable the shield; enemy-tagged objects are destroyed and
	/// scored first, then damage is checked.
	/// </summary>
	void OnTriggerEnter(Collider c){
		
		string objName = c.gameObject.name ;
		string tag = c.gameObject.tag ;
		
		if(objName.Contains("shield")){
			Destroy(c.gameObject);
			isShield = true;
			shiledRender.enabled = true;
			shieldPosition.transisitionState = 1;
			shieldAudio.Play();
		}else if(tag.Contains("enemy")){
			Destroy(c.gameObject);
			createEffectBasedOnEnemyName(objName,c.transform.position);
			
		
			// Since the effect call runs first, the kill that reaches the third point already
			// makes this hit harmless.
			if(powerCount >= 3) return;
		
			// Enemies hurt only while no animation plays, except names with "Climbing" or "tree",
			// which hurt mid-jump too; a shield absorbs one hit.
			if(!myAnimation.isPlaying || objName.Contains("Climbing")|| objName.Contains("tree")){

				if(isShield){
					shiledRender.enabled= false;
					isShield = false;
					shieldPosition.transisitionState = 0;
				}else{
					health =0;
					deadRigidBody();
					// Positive y scrolls the world the other way; staticSpeed stops changing it at
					// health 0.
					staticSpeed.scrollingSpeed = new Vector3(0,20,0);
					Invoke("stopGame", 1);
					Invoke("stopGameHide", 3);
					powerCount = 0;
					showPowerRenders(0);
					shieldPosition.transisitionState = 0;
					runAudio.Stop();
					deathAudio.Play();
				}
				
				
				
				
			}else{
			}
			
		}
		Debug.Log("triggered with " + objName);
	}
	/// <summary>
	/// A bee, squaril or ninjaShuriken kill adds a point when it matches the current kind and
	/// restarts at 1 otherwise: bee, bee, squaril gives 1, 2, 1. Tree hits only spawn an effect.
	/// </summary>
	void createEffectBasedOnEnemyName(string objName, Vector3 effectPosition){
		GameObject temp ;
	
		if(objName.Contains("tree")){
			temp = Instantiate(particleEfects[0], effectPosition, Quaternion.identity) as GameObject;
			Destroy(temp,1);
		}else if(objName.Contains("bee")){		// make power
			slashAudio.Play();
			beeKillAudio.Play();
			if(powerCount != 3){
				if(isBird){
					powerCount += 1;
				}else{
					powerCount = 1;
				}
			
				setTextureBasedOnID(0);
				isShuriken = isSquirrel = false;
				isBird = true;
				showPowerRenders(powerCount);
			}
			temp = Instantiate(particleEfects[1], effectPosition, Quaternion.identity) as GameObject;
			Destroy(temp,1);
		}else if(objName.Contains("squaril")){
			slashAudio.Play();
			sqKillAudio.Play();
			if(powerCount != 3){

				if(isSquirrel){
					powerCount += 1;
				}else{
					powerCount = 1;
				}
			
				setTextureBasedOnID(2);
				isShuriken = false;
				isSquirrel = true;
				isBird = false;
				showPowerRenders(powerCount);
			}
			temp = Instantiate(particleEfects[1], effectPosition, Quaternion.identity) as GameObject;
			Destroy(temp,1);
		}else if(objName.Contains("ninjaShuriken")){
			slashAudio.Play();
			
			if(powerCount != 3){
				if(isShuriken){
					powerCount += 1;
				}else{
					powerCount = 1;
				}


				setTextureBasedOnID(1);
				isSquirrel = false;
				isShuriken = true;
				isBird = false;
				showPowerRenders(powerCount);
			}
			temp = Instantiate(particleEfects[2], transform.position, Quaternion.identity) as GameObject;
			Destroy(temp,1);
		}
		// Reaching three plays the kind's power animation, runs time at 2.6 and grows an active
		// shield to state 2.
		if(powerCount >= 3 ){
		
			if(isBird){
				playerAnimations.Play("powerAnimation1");
			}
			if(isSquirrel){
				playerAnimations.Play("powerAnimation2");
			}
			if(isShuriken){
				playerAnimations.Play("powerAnimation3");
			}
			
			Time.timeScale= 2.6f;
			if(!isLeft ){
				beforePowerPosition = new Vector3(-10, 10,-5);
				
			}else{
				beforePowerPosition = new Vector3(10, 10,-5);
			}
			if(isShield){
				shieldPosition.transisitionState = 2;
			}
		}
		
	}
	void stopGame(){
	
		health =0;
		if(!isDied){

			Instantiate(playAgainMenu);
			ObroriaAdmobCall.ShowBanner();

		}
		isDied = true;
	}
	void stopGameHide(){
		staticSpeed.scrollingSpeed = Vector3.zero;
		renderer.enabled = false;
		showPowerRenders(0);

	}
	/// <summary>
	/// Throws the freed body toward the far side. Random.Range(5,8) on ints gives 5 to 7, so at a
	/// 0.02 delta time the push is 36 sideways and 1.0 to 1.4 up.
	/// </summary>
	void deadRigidBody(){
		rigidbody.constraints = RigidbodyConstraints.None;

		if(transform.position.x>9){
			rigidbody.AddForce(new Vector3(-18*100,(Random.Range(5,8))*10,0) * Time.deltaTime,ForceMode.VelocityChange);
		}else{
			rigidbody.AddForce(new Vector3(18*100,(Random.Range(5,8))*10,0) * Time.deltaTime,ForceMode.VelocityChange);
		}
	}
	
	
	
	// bird or nothing or what ever
	public PowerType GetStatePower(){
		if(isBird){
			return PowerType.Bird;
		}else if(isShuriken){
			return PowerType.Shuriken;
		}else if(isSquirrel){
			return PowerType.Squirrel;
		}
		return PowerType.Nothing;
	}
	
	
	public Texture bird;
	public Texture shuriken ;
	public Texture squirrel ;
	public Material powerMat;
	public Color[] powerColor;
	public Material powerUIbackGroundMaterial;
	/// <summary>
	/// Ids 0, 1 and 2 pick bird, shuriken and squirrel and the matching powerColor; other ids
	/// change nothing.
	/// </summary>
	public void setTextureBasedOnID(int id){
		switch(id){
			case 0:
				powerMat.mainTexture = bird;
				
				powerUIbackGroundMaterial.SetColor("_TintColor",powerColor[0]);
				break;
			case 1:
				powerMat.mainTexture = shuriken;
				
				powerUIbackGroundMaterial.SetColor("_TintColor",powerColor[1]);
				break;
			case 2:
				powerMat.mainTexture = squirrel;
				
				powerUIbackGroundMaterial.SetColor("_TintColor",powerColor[2]);
				break;
		}
		
	}
	
	
	public GameObject[] powerRenderers;
	
	bool isBird,isShuriken,isSquirrel;
	public int powerCount = 0;
	/// <summary>
	/// Lights the first n of three indicators; 0, negatives and other unmatched values clear them,
	/// and above 3 leaves them unchanged.
	/// </summary>
	public void showPowerRenders(int _powercount){
		if(_powercount >3){
			// Never show it up
			return ;
		}
		switch(_powercount){
			case 1 : powerRenderers[0].SetActive(true);
				powerRenderers[1].SetActive(false);
				powerRenderers[2].SetActive(false);
				break;
			case 2 : powerRenderers[0].SetActive(true);
				powerRenderers[1].SetActive(true);
				powerRenderers[2].SetActive(false);
				break;
			case 3 : powerRenderers[0].SetActive(true);
				powerRenderers[1].SetActive(true);
				powerRenderers[2].SetActive(true);
				break;
			default : powerRenderers[0].SetActive(false);
				powerRenderers[1].SetActive(false);
				powerRenderers[2].SetActive(false);
				break;
		}
		
	}
	
	 
	
	
	public void switchOffPowerRenderes(){
		if(powerCount == 3){
			return;
		}
		powerRenderers[0].SetActive(false);
		powerRenderers[1].SetActive(false);
		powerRenderers[2].SetActive(false);
		powerCount = -1;
		
	}
	
}
