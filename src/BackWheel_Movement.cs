/*
 * Drives the rear wheel's hinge motor on every physics step from the shared
 * StaticVariables.isSpeed flag. A value of t spins the wheel one way and f the other. Any other
 * value stops the motor and holds the wheel with the brake torque.
 */
using UnityEngine;
public class BackWheel_Movement: MonoBehaviour {

    private float bodyController;
    public static float bodyTorque = 20f;
    float motorSpeed = 800f;
    bool runOnce;
    void FixedUpdate()
    {


        if (StaticVariables.isSpeed == "t")
        {
            HingeJoint2D jacobsJoint = GetComponent<HingeJoint2D>();
            // JointMotor2D is a struct, so the edited copy must be assigned back to the joint for
            // the change to apply.
            JointMotor2D jacobsMotor = jacobsJoint.motor;

            // 800 times pi is about 2513; it is negated for t and positive for f.
            jacobsMotor.motorSpeed = motorSpeed * Mathf.PI * -1;
            jacobsMotor.maxMotorTorque = 20;
            jacobsJoint.motor = jacobsMotor;
        }
        else if (StaticVariables.isSpeed == "f")
        {
            HingeJoint2D jacobsJoint = GetComponent<HingeJoint2D>();
            JointMotor2D jacobsMotor = jacobsJoint.motor;

            jacobsMotor.motorSpeed = motorSpeed * Mathf.PI * 1;
            jacobsMotor.maxMotorTorque = 20;
            jacobsJoint.motor = jacobsMotor;

        }
        else
        {
            HingeJoint2D jacobsJoint = GetComponent<HingeJoint2D>();
            JointMotor2D jacobsMotor = jacobsJoint.motor;

            // A speed of zero with breakTorque as the maximum torque makes the motor resist wheel
            // rotation.
            jacobsMotor.motorSpeed = motorSpeed * Mathf.PI * 0;
            jacobsMotor.maxMotorTorque = StaticVariables.breakTorque;
            jacobsJoint.motor = jacobsMotor;
        }
    }
}
