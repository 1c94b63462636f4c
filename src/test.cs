/*
 * Drives a rigid body from input: mouse motion gathered between physics ticks turns it about Y,
 * and the held movement actions combine into one direction applied as a fixed-size impulse.
 */
using Godot;

public class Player : RigidBody
{
	Spatial Eye;
	int acc = 3;
	Vector3 movement = new Vector3();
	float mouseSensitivity = 0.001f;
	/// <summary>
	/// Sums the pixel deltas of all mouse events since the last physics tick.
	/// </summary>
	Vector2 mouse_speed = new Vector2();
	
	public override void _Ready()
	{
		Input.SetMouseMode(Input.MouseMode.Captured);	
		
		Eye = (Spatial)GetNode("eye_model");
	}
	
	public override void _Input(InputEvent @event)
	{
		 if (@event is InputEventMouseMotion dragEvent) {
           	mouse_speed += dragEvent.Relative; 
         }
	}

	public override void _PhysicsProcess(float delta){
		Vector3 rot = new Vector3();
		var basis = GlobalTransform.basis;
		
		if (Input.IsActionPressed("forward")) {
        	rot.x -= basis[2].x;
            rot.y -= basis[2].y;
            rot.z -= basis[2].z;
        } if (Input.IsActionPressed("backward")){
        	rot.x += basis[2].x;
            rot.y += basis[2].y;
            rot.z += basis[2].z;
        } if (Input.IsActionPressed("left")){
        	rot.x -= basis[0].x;
            rot.y -= basis[0].y;
            rot.z -= basis[0].z;
        } if (Input.IsActionPressed("right")){
        	rot.x += basis[0].x;
            rot.y += basis[0].y;
            rot.z += basis[0].z;
        }	
		
		GD.Print("CS " + rot);
		RotateY(-mouse_speed.x * mouseSensitivity );
		// Normalizing keeps the impulse at length 3; with unit axes, forward plus left would
		// otherwise give about 4.24.
		movement = rot.Normalized() * acc;
		ApplyCentralImpulse(movement);
		// Cleared so the next tick turns only by newer mouse motion.
		mouse_speed = new Vector2();
	}
	
	
}
