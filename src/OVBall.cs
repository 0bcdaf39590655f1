using UnityEngine;

/// <summary>
/// A ball of the reflection game. Once launched it rolls in its direction at a steady speed,
/// looks one cell ahead with a raycast and reacts to the tile it enters: reflectors turn it,
/// a door finishes it, teleporters, buttons and special items let it go on, anything else kills it.
/// </summary>
public class OVBall : MonoBehaviour {

	public enum Direction{
		up,
		down,
		left,
		right
	}

	public enum BallState{
		NotMoving,
		Moving
	}

	public GameObject playerMiddle;
	public Direction direction;
	public BallState ballState;
	public bool isFinish;
	public bool isTeleporting;
	public ParticleSystem[] deathParticles;
	public OVBallPlayer ballController;
	public float speed = 5f;

	//the cell the ball rolls to and the tile it enters there
	bool hasTarget;
	Vector3 target;
	GameObject enteredTile;

	void Update(){
		if(ballState != BallState.Moving || ballController == null || ballController.isDead){
			hasTarget = false;
			return;
		}

		if(!hasTarget){
			lookAhead();
			return;
		}

		transform.position = Vector3.MoveTowards(transform.position, target, speed * Time.deltaTime);
		if(transform.position == target){
			hasTarget = false;
			if(enteredTile != null){
				react(enteredTile);
			}
		}
	}

	Vector3 directionVector(){
		switch(direction){
		case Direction.up: return Vector3.up;
		case Direction.down: return Vector3.down;
		case Direction.left: return Vector3.left;
		default: return Vector3.right;
		}
	}

	void lookAhead(){
		RaycastHit hit;
		enteredTile = null;
		target = transform.position + directionVector();
		if(Physics.Raycast(transform.position, directionVector(), out hit, 1f)){
			string tag = hit.collider.tag;
			bool isButton = hit.collider.GetComponent<OVActivatorButton>() != null && hit.collider.GetComponent<OVActivatorButton>().activatorButtonType == OVActivatorButton.ActivatorButtonType.Activator;
			if(tag == "Reflector" || tag == "BreakingReflector" || tag == "FrozenReflector" || tag == "Door" || tag == "Teleporter" || tag == "SpecialItem" || tag == "FakeGround" || isButton){
				enteredTile = hit.collider.gameObject;
				target = new Vector3(enteredTile.transform.position.x, enteredTile.transform.position.y, transform.position.z);
			}else{
				isTeleporting = false;
				ballController.playerDie();
				return;
			}
		}
		hasTarget = true;
	}

	void react(GameObject tile){
		isTeleporting = false;
		if(tile.GetComponent<OVRefletor>() != null){
			turn(tile.GetComponent<OVRefletor>().currentState);
			if(tile.tag == "BreakingReflector"){
				tile.SetActive(false);
			}
		}else if(tile.tag == "Door"){
			tile.SetActive(false);
			ballState = BallState.NotMoving;
			isFinish = true;
			ballController.checkForDoors();
		}else if(tile.tag == "Teleporter"){
			GameObject exit = tile.GetComponent<OVTeleporter>().linkedTeleporter();
			if(exit != null){
				transform.position = new Vector3(exit.transform.position.x, exit.transform.position.y, transform.position.z);
				isTeleporting = true;
			}
		}else if(tile.tag == "SpecialItem"){
			tile.SetActive(false);
			ballController.achievementCollected();
		}else if(tile.GetComponent<OVActivatorButton>() != null){
			tile.GetComponent<OVActivatorButton>().activate();
		}
	}

	/// <summary>
	/// UpRight (+45 degrees) swaps up with right and down with left; UpLeft (-45 degrees) swaps
	/// up with left and down with right.
	/// </summary>
	void turn(OVRefletor.ReflektorState state){
		if(state == OVRefletor.ReflektorState.UpRight){
			if(direction == Direction.up) direction = Direction.right;
			else if(direction == Direction.right) direction = Direction.up;
			else if(direction == Direction.down) direction = Direction.left;
			else direction = Direction.down;
		}else{
			if(direction == Direction.up) direction = Direction.left;
			else if(direction == Direction.left) direction = Direction.up;
			else if(direction == Direction.down) direction = Direction.right;
			else direction = Direction.down;
		}
	}
}
