/*
 * Drives a four-wheel car from touches on screen pedals and a gear button. Update reads touches
 * into motorInputTouch and vitesmi, derives Speed, drag and EngineRPM from the rigidbody and front
 * wheels, and calls ShiftGears. It then writes steering, motor torque, brake torque and friction
 * to the four WheelColliders in that order. Steering comes from DireksiyonAndroid, the
 * accelerometer or a joystick, chosen by the static settings.control. Later writes in a frame
 * override earlier ones.
 */
using UnityEngine;

/// <summary>
/// Touch-driven car. Touches set pedal and gear state; speed, steering, wheel torque and brakes are
/// set once per frame, a finger on the brake pedal brakes, then tyre friction is tuned from rigidbody.drag.
/// </summary>
[System.Serializable]


[AddComponentMenu("Vehicle/CarControl")]
public class CarControldrift : MonoBehaviour
{
    public GUITexture GasButton;

    public GUITexture BrakeButton;
    public int motorInputTouch;
    /// <summary>
    /// Tapping this texture flips vitesmi, which picks forward or reverse for the gas pedal.
    /// </summary>
    public GUITexture vites;
    public GameObject direksiyon;
    /// <summary>
    /// Added to the engine-derived audio pitch in Update.
    /// </summary>
    public float pitch_degeri;
    public WheelCollider Wheel_FL;
    public WheelCollider Wheel_FR;
    public WheelCollider Wheel_RL;
    public WheelCollider Wheel_RR;
    /// <summary>
    /// Indexed by CurrentGear for both EngineRPM and wheel torque, so it needs at least one entry
    /// and CurrentGear must stay in range.
    /// </summary>
    public float[] GearRatio;
    public int CurrentGear = 0;
    public float EngineTorque = 600.0f;
    public float MaxEngineRPM = 3000.0f;
    public float MinEngineRPM = 1000.0f;
    public float SteerAngle = 10;
    public Transform COM;
    public float Speed;
    public float maxSpeed = 150;
    /// <summary>
    /// True makes the gas pedal drive forward (+1), false makes it reverse (-2); set true in Awake.
    /// </summary>
    public bool vitesmi;
    private float EngineRPM;
    private float motorInput = 0;
    /// <summary>
    /// Finger that last began a touch on the gas pedal; when that finger ends or cancels,
    /// motorInputTouch drops to 0.
    /// </summary>
    private int gasFingerId;
    private DireksiyonAndroid direksiyonAndroid;
    private settings control;
    private Joystick joy;

    public virtual void Awake()
    {
        vitesmi = true;
        // These lookups need objects named GasPedal, BrakePedal and Direksiyon to exist when Awake
        // runs; GameObject.Find returns null otherwise and the member access throws.
        GasButton = GameObject.Find("GasPedal").guiTexture;
        BrakeButton = GameObject.Find("BrakePedal").guiTexture;
        direksiyonAndroid = (DireksiyonAndroid)GameObject.Find("Direksiyon").GetComponent("DireksiyonAndroid");

    }
    // Use this for initialization
    public virtual void Start()
    {
       
            control = (settings)GameObject.Find("Setting").GetComponent("settings");
            // Static value selects the steering source: 1 uses DireksiyonAndroid, 2 or 4 use tilt,
            // 3 uses the joystick; 1 when none was chosen. Any other value leaves steerAngle unchanged.
            if (settings.control == 0)
                settings.control = 1;
        // Scales COM's local position component by component by the car's local scale; e.g. COM
        // (0, -0.5, 0.2) with scale (2, 2, 2) gives (0, -1, 0.4).
        rigidbody.centerOfMass = new Vector3(COM.localPosition.x * transform.localScale.x, COM.localPosition.y * transform.localScale.y, COM.localPosition.z * transform.localScale.z);
        motorInputTouch = 0;



    }

    // Update is called once per frame
    public virtual void Update()
    {
        foreach (Touch touch in Input.touches)
        {

            if (touch.phase == TouchPhase.Began && GasButton.HitTest(touch.position))
            {
                gasFingerId = touch.fingerId;
                if (vitesmi)
                    motorInputTouch = 1;
                else
                    motorInputTouch = -2;

            }
            else if ((touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled) && touch.fingerId == gasFingerId)
            {
                motorInputTouch = 0;
            }

            if (touch.phase == TouchPhase.Began && vites.HitTest(touch.position))
            {
                // Each new tap on vites toggles vitesmi.
                vitesmi = !vitesmi;
            }
        }
     
            // Velocity in m/s times 3.6 gives km/h, and drag is set to a hundredth of the m/s
            // speed. So 10 m/s gives Speed 36 and drag 0.1, and the friction code below keys off
            // that drag.
            Speed = rigidbody.velocity.magnitude * 3.6f;
           rigidbody.drag = rigidbody.velocity.magnitude / 100;
            // Average front-wheel rpm times the current gear ratio; e.g. wheels at 200 rpm in a
            // gear of ratio 4 give 800.
            EngineRPM = ((Wheel_FL.rpm + Wheel_FR.rpm) / 2) * GearRatio[CurrentGear];
            ShiftGears();
            motorInput = motorInputTouch;
            // Pitch grows with EngineRPM relative to MaxEngineRPM; e.g. 1500 of 3000 plus
            // pitch_degeri 0.5 gives 1.0. Anything above 3 is pulled back to 2.
            audio.pitch = Mathf.Abs(EngineRPM / MaxEngineRPM) + pitch_degeri;
            if (!(audio.pitch <= 3.0f))
                audio.pitch = 2.0f;
            
          
            if (settings.control==1)
            {
                // EgimiAl returns the wheel angle over its maximum, clamped to -1..1, so the front
                // wheels stay within ±SteerAngle.
                Wheel_FL.steerAngle = SteerAngle * direksiyonAndroid.EgimiAl();
                Wheel_FR.steerAngle = SteerAngle * direksiyonAndroid.EgimiAl();
            }
  
            if (settings.control==2 || settings.control==4)
            {
                // Accelerometer x is doubled, so a reading of 0.5 steers by the full SteerAngle.
                Wheel_FL.steerAngle = 2 * SteerAngle * Input.acceleration.x;
                Wheel_FR.steerAngle = 2 * SteerAngle * Input.acceleration.x;               
            }
            if (settings.control==3)
            {
                // The joystick is looked up by name on every frame this mode is active.
                joy = (Joystick)GameObject.Find("joystick").GetComponent("Joystick");
                Wheel_FL.steerAngle = SteerAngle * joy.sonuc.x;
                Wheel_FR.steerAngle = SteerAngle * joy.sonuc.x;
            }

            // Above maxSpeed km/h all drive torque is cut; otherwise the rear wheels get twice the
            // front. With EngineTorque 600, ratio 4 and input 1, the front gets 150 and the rear
            // 300; reverse input -2 gives -300 and -600.
            if (Speed > maxSpeed)
            {
                Wheel_RL.motorTorque = 0;
                Wheel_RR.motorTorque = 0;
                Wheel_FL.motorTorque = 0;
                Wheel_FR.motorTorque = 0;
            }
            else
            {

                Wheel_RL.motorTorque = ((EngineTorque / GearRatio[CurrentGear]) * motorInputTouch) * 2;
                      Wheel_RR.motorTorque = ((EngineTorque / GearRatio[CurrentGear]) * motorInputTouch) * 2;

                Wheel_FL.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * motorInputTouch;
                          Wheel_FR.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * motorInputTouch;
            }

            // Any non-negative input, forward gas included, leaves a 100 holding brake on every
            // wheel; only the reverse value -2 releases it.
            if (motorInput >= 0)
            {
                Wheel_RL.brakeTorque = 100;
                Wheel_RR.brakeTorque = 100;
                Wheel_FL.brakeTorque = 100;
                Wheel_FR.brakeTorque = 100;
            }
            else if (motorInput < 0)
            {
                Wheel_FL.brakeTorque = 0;
                Wheel_FR.brakeTorque = 0;
                Wheel_RL.brakeTorque = 0;
                Wheel_RR.brakeTorque = 0;


            }
        foreach (Touch touch in Input.touches)
        {
            // Set after the holding brake, so a finger on the brake pedal wins: 400 rear, 200
            // front.
            if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled && BrakeButton.HitTest(touch.position))
            {
                Wheel_RL.brakeTorque = 400;
                Wheel_RR.brakeTorque = 400;
                Wheel_FL.brakeTorque = 200;
                Wheel_FR.brakeTorque = 200;

            }
            else if (touch.phase == TouchPhase.Ended && BrakeButton.HitTest(touch.position))
            {
                // Lifting a finger off the brake pedal clears all brakes for this frame, the
                // holding brake set above included.
                Wheel_RL.brakeTorque = 0;
                Wheel_RR.brakeTorque = 0;
                Wheel_FL.brakeTorque = 0;
                Wheel_FR.brakeTorque = 0;

            }
            
        }

        // Below drag 0.06 (6 m/s, 21.6 km/h), rear sideways asymptoteValue drops by 0.01 and front
        // asymptoteSlip by 0.1 each frame while rear-left's value is above 0.1. Only Wheel_RL is
        // checked, so the other wheels step in lockstep with it.
        if (rigidbody.drag <= 0.06f)
        {
            if (Wheel_RL.sidewaysFriction.asymptoteValue > 0.1f)
            {
                WheelFrictionCurve friction = Wheel_RL.sidewaysFriction;
                friction.asymptoteValue -= 0.01f;
                Wheel_RL.sidewaysFriction = friction;
                friction = Wheel_RR.sidewaysFriction;
                friction.asymptoteValue -= 0.01f;
                Wheel_RR.sidewaysFriction = friction;
                friction = Wheel_FL.sidewaysFriction;
                friction.asymptoteSlip -= 0.1f;
                Wheel_FL.sidewaysFriction = friction;
                friction = Wheel_FR.sidewaysFriction;
                friction.asymptoteSlip -= 0.1f;
                Wheel_FR.sidewaysFriction = friction;
            }

        }
        else if (rigidbody.drag < 2)
        {
            // Between drag 0.06 and 2, rear grip climbs by 0.1 per frame and front asymptoteSlip
            // is reset to 10. The test comes before the step, so a value of 1.15 ends at 1.25.
            if (Wheel_RL.sidewaysFriction.asymptoteValue < 1.2f)
            {
                WheelFrictionCurve friction = Wheel_RL.sidewaysFriction;
                friction.asymptoteValue += 0.1f;
                Wheel_RL.sidewaysFriction = friction;
                friction = Wheel_RR.sidewaysFriction;
                friction.asymptoteValue += 0.1f;
                Wheel_RR.sidewaysFriction = friction;
                friction = Wheel_FL.sidewaysFriction;
                friction.asymptoteSlip = 10;
                Wheel_FL.sidewaysFriction = friction;
                friction = Wheel_FR.sidewaysFriction;
                friction.asymptoteSlip = 10;
                Wheel_FR.sidewaysFriction = friction;
            }


        }
        // Below drag 0.12 (12 m/s), front forward stiffness rises by 0.01 per frame toward 0.12.
        // Otherwise it falls by 0.03 per frame toward 0.07, and the else branch's drag > 0.05 test
        // always holds there. Only Wheel_FL's stiffness is checked.
        if (rigidbody.drag < 0.12f)
        {
            if (Wheel_FL.forwardFriction.stiffness < 0.12f)
            {
                WheelFrictionCurve friction = Wheel_FL.forwardFriction;
                friction.stiffness += 0.01f;
                Wheel_FL.forwardFriction = friction;
                friction = Wheel_FR.forwardFriction;
                friction.stiffness += 0.01f;
                Wheel_FR.forwardFriction = friction;
                 
            }

        }
        else if (rigidbody.drag > 0.05f)
        {
            if (Wheel_FL.forwardFriction.stiffness > 0.07f)
            {
                WheelFrictionCurve friction = Wheel_FL.forwardFriction;
                friction.stiffness -= 0.03f;
                Wheel_FL.forwardFriction = friction;
                friction = Wheel_FR.forwardFriction;
                friction.stiffness -= 0.03f;
                Wheel_FR.forwardFriction = friction;
            }
        }


    }
    /// <summary>
    /// Picks a gear from the rear-left wheel's rpm, although the EngineRPM that triggers the change
    /// comes from the front wheels. At or over MaxEngineRPM it takes the lowest index whose ratio
    /// keeps rpm under the maximum; at or under MinEngineRPM, the highest index keeping rpm over
    /// the minimum. If no ratio fits, CurrentGear stays.
    /// </summary>
    public virtual void ShiftGears()
    {
        int AppropriateGear;

        if (EngineRPM >= MaxEngineRPM)
        {
            AppropriateGear = CurrentGear;
            // E.g. ratios {4, 2, 1}, rear-left at 900 rpm, max 3000: 3600 fails and 1800 passes,
            // so gear 1 is chosen.
            for (var x = 0; x < GearRatio.Length; x++)
            {
                if (Wheel_RL.rpm * GearRatio[x] < MaxEngineRPM)
                {
                    AppropriateGear = x;
                    break;

                }
            }

            CurrentGear = AppropriateGear;


        }

        if (EngineRPM <= MinEngineRPM)
        {
            AppropriateGear = CurrentGear;
            for (var x = GearRatio.Length - 1; x >= 0; x--)
            {
                if (Wheel_RL.rpm * GearRatio[x] > MinEngineRPM)
                {
                    AppropriateGear = x;
                    break;
                }
            }

            CurrentGear = AppropriateGear;
        }
    }
    public virtual void Main()
    {
    }
}
