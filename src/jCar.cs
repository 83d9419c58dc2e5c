/*
 * Drives a four-wheeled car through Unity wheel colliders. Start makes one collider object per
 * wheel transform and sets its suspension, radius and friction. Each physics step, FixedUpdate
 * reads steering from direksiyon and throttle from speed, shifts gears if automatic, and smooths a
 * target RPM. It averages the driven wheels' RPM into motor RPM through the gear ratio and looks
 * up an efficiency for it. Torque, brake and steering then go to the colliders, the visible wheels
 * are spun and placed, and the engine sound pitch follows motor RPM.
 */
using UnityEngine;

/// <summary>
/// Chooses which axle receives motor torque; All drives both axles.
/// </summary>
public enum JWheelDrive { Front, Back, All }

public class jCar : MonoBehaviour
{
	/// <summary>
	/// Pairs a visible wheel with the collider made for it, plus its accumulated spin angle in
	/// degrees.
	/// </summary>
	class WheelData
	{
		public Transform transform;
		public GameObject go;
		public WheelCollider col;
		/// <summary>
		/// The collider's local position at creation; its y sets the visible wheel's hanging height
		/// when the wheel has no ground contact.
		/// </summary>
		public Vector3 startPos;
		public float rotation;
		public float maxSteer;
		public bool motor;
	}

	/// <summary>
	/// All four must be assigned, or SetWheelParams throws in Start.
	/// </summary>
	public Transform wheelFR, wheelFL, wheelBR, wheelBL;
    /// <summary>
    /// When null or active, input is applied; when inactive, the car gets no steering or power and
    /// keeps its brakes on.
    /// </summary>
    public GameObject checkForActive;
    private Vector3 ilkpozisyon;
	public float suspensionDistance = 0.2f;
	public float springs = 1000.0f;
	public float dampers = 2.0f;
	public float wheelRadius = 0.25f;
	/// <summary>
	/// FrontWheelRadius and BackWheelRadius apply only when isTractor is true; otherwise every
	/// wheel uses wheelRadius.
	/// </summary>
	public float FrontWheelRadius = 1.5f;
	public float BackWheelRadius = 1.5f;
	
	public float torque = 100.0f;
	public float brakeTorque = 2000.0f;
	
	public float wheelWeight = 3.0f;

	public float maxSteerAngle = 30.0f;
    /// <summary>
    /// When true, driven wheels blend toward negative torque; vites toggles it.
    /// </summary>
    public bool geri = false;
	public float shiftDownRPM = 1500.0f;
	public float shiftUpRPM = 2500.0f;
	public float idleRPM = 500.0f;

	/// <summary>
	/// Index 0 is the reverse ratio and 1 to 5 are forward ratios. A negative ratio makes newTorque
	/// negative, while motor RPM uses its absolute value.
	/// </summary>
	public float[] gears = new float[]{ -10, 9, 6, 4.5f, 3, 2.5f };
	public bool automatic = true;
	public float killEngineSoundTimeout = 3.0f;
	
	public float fwdStiffness = 0.1f;
	public float swyStiffness = 0.1f;
	
	public JWheelDrive wheelDrive;
	
	public bool isTractor;
	public bool brakeButton;
	/// <summary>
	/// Read as throttle every step; the target RPM settles at 5500 × speed, so 1 aims for 5500.
	/// </summary>
	public float speed;
	/// <summary>
	/// Its angle is negated and scaled by each wheel's maxSteer.
	/// </summary>
	public Direction direksiyon;
	
	public Vector3 shiftCentre = new Vector3(0, 0, 0);
	
	AudioSource audioSource;
	
	public int currentGear = 1;
	WheelData[] wheels;
	
	float wantedRPM = 0.0f;
	float motorRPM = 0.0f;
	float totaldist = 0.0f;
	float killEngine = 0.0f;
	float rpmtodist;
	
	bool brake;
	
	/// <summary>
	/// Time since level load before which ShiftUp and ShiftDown return without shifting.
	/// </summary>
	float shiftDelay = 0.0f;
	/// <summary>
	/// 22 entries, each covering 250 RPM: index 7 and 8 (1750–2249 RPM) give full efficiency, and
	/// anything at 5250 or above uses the last entry.
	/// </summary>
	float[] efficiencyTable = new float[]
		{
			0.6f, 0.65f, 0.7f, 0.75f, 0.8f, 0.85f, 0.9f, 1, 1, 0.95f, 0.8f,
			0.7f, 0.6f, 0.5f, 0.45f, 0.4f, 0.36f, 0.33f, 0.3f, 0.2f, 0.1f, 
			0.05f
		};
	float efficiencyTableStep = 250.0f;
	
	/// <summary>
	/// Makes a child GameObject at the wheel's world position and gives it a collider with no motor
	/// torque; the visible wheel is only referenced, not moved.
	/// </summary>
	WheelData SetWheelParams (
		Transform wheel, float maxSteer, bool motor)
	{
		if (wheel == null)
		{
			throw new System.Exception("wheel not connected to script!");
		}
		WheelData data = new WheelData();
		GameObject go = new GameObject("WheelCollider");
		// Parenting first makes startPos below a position relative to the car.
		go.transform.parent = transform;
		go.transform.position = wheel.position;
		WheelCollider col = (WheelCollider)go.AddComponent(typeof(WheelCollider));
		col.motorTorque = 0.0f;
		
		data.transform = wheel;
		data.go = go;
		data.col = col;
		data.startPos = go.transform.localPosition;
		data.maxSteer = maxSteer;
		data.motor = motor;
		
		return data;
	}
	
	void Start ()
	{
		// Order matters: 0–1 are the steered front wheels and 2–3 the unsteered rear ones, and the
		// tractor radius choice tests i >= 2.
		wheels = new WheelData[4];
		
		bool motorFront = wheelDrive == JWheelDrive.Front ||
							wheelDrive == JWheelDrive.All;
		bool motorBack = wheelDrive == JWheelDrive.Back ||
							wheelDrive == JWheelDrive.All;
		
		// setup wheels
		wheels[0] = SetWheelParams(wheelFR, maxSteerAngle, motorFront);
		wheels[1] = SetWheelParams(wheelFL, maxSteerAngle, motorFront);
		wheels[2] = SetWheelParams(wheelBR, 0.0f, motorBack);
		wheels[3] = SetWheelParams(wheelBL, 0.0f, motorBack);
		
		// The tractor branch sets a radius per axle and leaves the sideways extremumValue
		// untouched; the other branch sets it to 9,000,000.
		if (isTractor)
		{
			for (int i = 0; i < 4; i++)
			{
				WheelData data = wheels[i];
				WheelCollider col = data.col;
				col.suspensionDistance = suspensionDistance;
				
				JointSpring spring = col.suspensionSpring;
				spring.spring = springs;
				spring.damper = dampers;
				col.suspensionSpring = spring;

				if (i >= 2)
				{
					col.radius = BackWheelRadius;
				}
				else
				{
					col.radius = FrontWheelRadius;
				}
				
				col.mass = wheelWeight;
				WheelFrictionCurve wfc = col.forwardFriction;
				wfc.asymptoteValue = 5000.0f;
				wfc.extremumSlip = 2.0f;
				wfc.asymptoteSlip = 20.0f;
				wfc.stiffness = fwdStiffness;
				col.forwardFriction = wfc;

				wfc = col.sidewaysFriction;
				wfc.asymptoteValue = 7500.0f;
				wfc.asymptoteSlip = 2.0f;
				wfc.stiffness = swyStiffness;				
				col.sidewaysFriction = wfc;
			}
		}
		else
		{
			foreach (WheelData data in wheels)
			{
				WheelCollider col = data.col;
				col.suspensionDistance = suspensionDistance;
				
				JointSpring spring = col.suspensionSpring;
				spring.spring = springs;
				spring.damper = dampers;
				col.suspensionSpring = spring;
				
				col.radius = wheelRadius;
				col.mass = wheelWeight;
				WheelFrictionCurve wfc = col.forwardFriction;
				wfc.asymptoteValue = 5000.0f;
				wfc.extremumSlip = 2.0f;
				wfc.asymptoteSlip = 20.0f;
				wfc.stiffness = fwdStiffness;
				col.forwardFriction = wfc;

				wfc = col.sidewaysFriction;
				wfc.asymptoteValue = 7500.0f;
				wfc.asymptoteSlip = 2.0f;
				wfc.extremumValue = 9000000.0f;
				wfc.stiffness = swyStiffness;
				col.sidewaysFriction = wfc;

			}
		}
		
		// A driven wheel turning at rpm covers rpm × 2π r / 60 metres a second.
		rpmtodist = wheels[motorFront ? 0 : 2].col.radius * 2.0f * Mathf.PI / 60.0f;
		
		// shiftCentre is added to the rigidbody's computed centre of mass, so zero leaves it
		// unchanged.
		rigidbody.centerOfMass = rigidbody.centerOfMass + shiftCentre;
		
		// setup the audio source if it exists, will activiate when power is
		// is turned on
		audioSource = (AudioSource)GetComponent(typeof(AudioSource));
		
		// A missing source only logs; every later audio use checks for null.
		if (audioSource == null)
		{
			Debug.Log("No audio source, add one to the car with looping " +
					"engine noise (but can be turned off");
		}
	}

	void Update ()
	{
	}

	public float CurrentSpeed
	{
		get
		{
			// Metres per second × 3.6 gives km/h.
			return rigidbody.velocity.magnitude * 3.6f;
		}
	}

	public int CurrentGear
	{
		get
		{
			return currentGear;
		}
	}

	public float MotorRPM
	{
		get
		{
			return motorRPM;
		}
	}
	
	public bool MotorRunning
	{
		get
		{
			// Reports the engine as running only while its sound is playing.
			return audioSource != null && audioSource.isPlaying;
		}
	}
	
	public float TotalDistance
	{
		get
		{
			return totaldist;
		}
	}
	
	public void ShiftUp ()
	{
		float now = Time.timeSinceLevelLoad;
		
		if (now < shiftDelay)
		{
			return;
		}
		
		// At the top gear nothing changes and shiftDelay is not extended; an upshift blocks
		// shifting for 1 s, a downshift for 0.1 s.
		if (currentGear < gears.Length - 1)
		{
			currentGear++;
			shiftDelay = now + 1.0f;
		}
	}
	public void ShiftDown ()
	{
		float now = Time.timeSinceLevelLoad;
		
		if (now < shiftDelay)
		{
			return;
		}
		
		if (currentGear > 0)
		{
			currentGear--;
			shiftDelay = now + 0.1f;
		}
	}
	
	void FixedUpdate ()
	{
		float dt = Time.fixedDeltaTime;
		float steer = 0f;
		float power = 0.0f;
		
		// Brakes by default so an inactive car holds still.
		brake = true;
        if (checkForActive == null || checkForActive.active)
        {
            steer = -direksiyon.GetAngle();
            power = speed;
            brake = brakeButton;
            
        }
		// At most one shift per step: 1→0 on negative throttle, 0→1 on positive, up above
		// shiftUpRPM while accelerating, down below shiftDownRPM above gear 1.
		if (automatic && currentGear == 1 && power < 0)
		{
			ShiftDown();
		}
		else if (automatic && currentGear == 0 && power > 0)
		{
			ShiftUp();
		}
		else if (automatic && motorRPM > shiftUpRPM && power > 0)
		{
			ShiftUp();
		}
		else if (automatic && motorRPM < shiftDownRPM && currentGear > 1)
		{
			ShiftDown();
		}
		
		// In reverse, negative throttle becomes positive, so wantedRPM stays positive and the
		// negative ratio makes the torque negative.
		if (automatic && currentGear == 0)
			power = -power;
		
		// Negative throttle still in gear 1, for example during shiftDelay, brakes and clears the
		// target RPM.
		if (currentGear == 1 && power < 0)
		{
			brake = true;
			power = 0.0f;
			wantedRPM = 0.0f;
		}
		// Moves 10% toward the target each step; with power 0.5 it approaches 2750.
		wantedRPM = 5500.0f * power * 0.1f + wantedRPM * 0.9f;
		
		float rpm = 0.0f;
		int motorizedWheels = 0;
		bool floorContact = false;
		
		foreach (WheelData data in wheels)
		{
			WheelCollider col = data.col;
			
			if (data.motor)
			{
				rpm += col.rpm;
				motorizedWheels++;
			}
			
			// col.rpm × 360 / 60 degrees per second, wrapped into 0–360.
			data.rotation = Mathf.Repeat(
				data.rotation + dt * col.rpm * 360.0f / 60.0f, 360.0f);
			data.transform.localRotation = Quaternion.Euler(
				data.rotation, col.steerAngle, 0.0f);
			
			WheelHit hit;
			Vector3 lpos = data.transform.localPosition;
			// With contact, the visible wheel is moved so its centre sits one radius above the hit
			// point along the car's up axis.
			if (col.GetGroundHit(out hit)) 
			{
				lpos.y -= Vector3.Dot(
					data.transform.position - hit.point,
					transform.up) - col.radius;
				floorContact = floorContact || data.motor;
			} 
			else 
			{
				lpos.y = data.startPos.y - suspensionDistance;
			}
			
			data.transform.localPosition = lpos;
		}
		
		// Gives the mean over two or four driven wheels; the count is never zero.
		if (motorizedWheels > 1)
		{
			rpm = rpm / motorizedWheels;
		}
		// Signed, so rolling backwards reduces the distance.
		totaldist += rpm * rpmtodist * dt;
		
		// Moves 5% toward |wheel RPM × ratio| each step; 200 wheel RPM in gear 2 (ratio 6) aims
		// for 1200.
		motorRPM = 0.95f * motorRPM + 
			0.05f * Mathf.Abs(rpm * gears[currentGear]);
		if (motorRPM > 5500.0f)
		{
			motorRPM = 5500.0f;
		}
		
		// 1200 / 250 gives index 4, an efficiency of 0.8; the clamps keep 5500 and any negative
		// value inside the table.
		int index = (int)(motorRPM / efficiencyTableStep);
		if (index >= efficiencyTable.Length)
		{
			index = efficiencyTable.Length - 1;
		}
		if (index < 0)
		{
			index = 0;
		}
		
		// update the wheels
		float newTorque = torque * gears[currentGear] * 
			efficiencyTable[index];
		
		foreach (WheelData data in wheels)
		{
			WheelCollider col = data.col;
			
			if (data.motor)
			{
				// Torque is cut while a wheel spins faster than the target RPM in magnitude.
				if (Mathf.Abs(col.rpm) > Mathf.Abs(wantedRPM))
				{
					col.motorTorque = 0.0f;
				}
				else
				{
					float cur = col.motorTorque;
                    if(geri==false)
                    {
                    col.motorTorque = cur * 0.9f + newTorque * 0.1f;
                    }
                    if(geri==true)
                    {
                         // This blend settles at −newTorque / 3, from t = 0.7t − 0.1n.
                         col.motorTorque = cur * 0.7f -  newTorque * 0.1f;
                    }
				}
			}
			
			col.brakeTorque = brake ? brakeTorque : 0;
			
			// The rear wheels have maxSteer 0, so they never steer.
			col.steerAngle = steer * data.maxSteer;
		}
		
		// update the audio
		if (audioSource != null)
		{
			// update the pitch of the engine noise
			float amt = Mathf.Clamp(
				1.0f + (motorRPM - idleRPM) / (shiftUpRPM - idleRPM) * 2.5f,
				1.0f, 10.0f
				);
			// Pitch is 1 at idleRPM and 3.5 at shiftUpRPM (1 + 2000/2000 × 2.5), clamped to 1–10.
			audioSource.pitch = amt;
			
			if (motorRPM > 100)
			{
				if (!audioSource.isPlaying)
				{
					audioSource.Play();
				}
				// Each step above 100 RPM pushes the stop time forward, so the sound stops only
				// after the RPM has stayed low for killEngineSoundTimeout seconds.
				killEngine = Time.time + killEngineSoundTimeout;
			}
			else if (audioSource.isPlaying &&
				Time.time > killEngine)
			{
				audioSource.Stop();
			}
		}
	}
	
	public void OnGUI()
	{
		
	}
}
