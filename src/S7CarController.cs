using UnityEngine;

/// <summary>
/// Exposes the tuning values of the attached CarController2D so other scripts can read and set them
/// through the static instance.
/// </summary>
public class S7CarController : MonoBehaviour {
	public CarController2D car;

	public static S7CarController instance;

	[SerializeField]
	private PhysicsMaterial2D TiresMeterial;

	void Awake(){
		// The last one to wake becomes the instance other scripts use.
		instance = this;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// ENGINE
	/// </summary>
	/// <returns>The engine.</returns>
	public float engine(){
		return car.Acceleration;
	}

	public void setEnginge(float engine){
		car.Acceleration = engine;
	}

	/// <summary>
	/// SUPENSION
	/// </summary>
	/// <returns>The suspension.</returns>
	public float suspension(){
		return car.DamperStiffness;
	}

	public void setSuspension(float suspension){
		car.DamperStiffness = suspension;
	}

	/// <summary>
	/// 4WD
	/// </summary>
	/// <returns>The chassis.</returns>
	public float My4WD(){
		return car.Chassis;
	}

	public void setMy4WD(float chassis){
		car.Chassis = chassis;
	}

	public void SetTires(float bounciness){
		// Changes the material asset itself, so every collider sharing it is affected.
		TiresMeterial.bounciness = bounciness;
	}

}
