/*
 * Steers an enemy plane sideways on the x axis by setting its rigidbody velocity and a matching z
 * tilt, and records whether it heads left or right. ChooseFirstRandomMovement seeds a heading and
 * both countdowns. RandomMovement, called per frame by the subclasses, keeps a heading until
 * randomMovementTime runs out, then goes straight, turns, or runs a staged reversal tracked by
 * changeDirectionTime. checkEnemyisinMap instead pushes a plane that is outside the side border
 * back inward, faster the farther out it is.
 */
using UnityEngine;

public class CommonEnemyMovement : MonoBehaviour {
	
	/// <summary>
	/// RandomMovement and checkEnemyisinMap write only the left and right flags; directionStraight
	/// is set only by ChooseFirstRandomMovement.
	/// </summary>
	private bool directionLeft;
	private bool directionRight;
	private bool directionStraight;
	/// <summary>
	/// Reversal stage counter: 12 means no reversal in progress; during one it counts down to 0,
	/// one step per RandomMovement call, acting at 12, 8, 4 and 0.
	/// </summary>
	private int changeDirectionTime;
	/// <summary>
	/// RandomMovement calls left on the current heading; it only counts down while
	/// changeDirectionTime is 12.
	/// </summary>
	public int randomMovementTime;
	/// <summary>
	/// Left-or-right roll, rerolled to an even number from 2 to 98; until then it is 0, which
	/// passes any left threshold of 0 or more.
	/// </summary>
	private int randomSteerDirection;
	
	public bool getDirectionLeft(){ return directionLeft;}
	public bool getDirectionRight(){ return directionRight;}
	public bool getDirectionStraight(){ return directionStraight;}
	
	/// <summary>
	/// Thresholds run from farthest out inward, so x = 50 with a border of 20 takes the -20 branch,
	/// not -10; the negative side is only reached once x is at or below gamePlaySideBorder, and
	/// inside the border nothing changes. Each push rerolls the hold from randomCountMin to
	/// randomCountMax - 1, since the int Random.Range excludes its upper bound.
	/// </summary>
	public void checkEnemyisinMap(int randomCountMin, int randomCountMax, int gamePlaySideBorder){
		if(transform.position.x > 65){
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(-35, 0, 0);
			randomMovementTime = Random.Range(randomCountMin, randomCountMax);
			transform.rotation = Quaternion.Euler(0, 0, 7);
			directionLeft = true;
			directionRight = false;
		}
		else if(transform.position.x > 45){
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(-20, 0, 0);
			randomMovementTime = Random.Range(randomCountMin, randomCountMax);
			transform.rotation = Quaternion.Euler(0, 0, 5);
			directionLeft = true;
			directionRight = false;
		}
		else if(transform.position.x > gamePlaySideBorder){
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(-10, 0, 0);
			randomMovementTime = Random.Range(randomCountMin, randomCountMax);
			transform.rotation = Quaternion.Euler(0, 0, 5);
			directionLeft = true;
			directionRight = false;
		}
		else if(transform.position.x < -65){
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(35, 0, 0);
			randomMovementTime = Random.Range(randomCountMin, randomCountMax);
			transform.rotation = Quaternion.Euler(0, 0, -7);
			directionLeft = false;
			directionRight = true;
		}
		else if(transform.position.x < -45){
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(20, 0, 0);
			randomMovementTime = Random.Range(randomCountMin, randomCountMax);
			transform.rotation = Quaternion.Euler(0, 0, -7);
			directionLeft = false;
			directionRight = true;
		}
		else if(transform.position.x < -gamePlaySideBorder){
			rigidbody.velocity = Vector3.zero;
			rigidbody.velocity = new Vector3(10, 0, 0);
			randomMovementTime = Random.Range(randomCountMin, randomCountMax);
			transform.rotation = Quaternion.Euler(0, 0, -5);
			directionLeft = false;
			directionRight = true;
		}
		else{
			
		}
	}
	
	public void ChooseFirstRandomMovement(int leftMovementPossibility, int straightMovementPossibility,
		int rightMovementPossibility, int randomMovementDirection){
		// Hold of 30 to 49 calls, with 12 marking no reversal in progress.
		randomMovementTime = Random.Range(30, 50);
		changeDirectionTime = 12;
		
		// Branches are tested left, straight, right, so a threshold only catches rolls an earlier
		// one passed over: with 75, 50 and 100 a roll of 80 fails left, fails straight and turns
		// right. A roll above all three changes neither velocity nor flags.
		if(randomMovementDirection <= leftMovementPossibility){
			rigidbody.velocity = new Vector3(-10, 0, 0);
			directionLeft = true;
			directionRight = false;
			directionStraight = false;
			gameObject.transform.rotation = Quaternion.Euler(0, 0, 5);
			
		}
		else if(randomMovementDirection <= straightMovementPossibility){
			rigidbody.velocity = Vector3.zero;
			directionStraight = true;
			directionLeft = false;
			directionRight = false;
			transform.rotation = Quaternion.Euler(0, 0, 0);
			
		}
		else if(randomMovementDirection <= rightMovementPossibility){
			rigidbody.velocity = new Vector3(10, 0, 0);
			directionRight = true;
			directionLeft = false;
			directionStraight = false;
			gameObject.transform.rotation = Quaternion.Euler(0, 0, -5);
			
		}
	}
	// ChooseFirstRandomMovement end
	
	public int getChangeDirectionTime(){return changeDirectionTime;}
	public void setChangeDirectionTime(int changeDirectionTime){this.changeDirectionTime = changeDirectionTime;}
	public void setRandomMovementTime(int randomMovementTime){this.randomMovementTime = randomMovementTime;}
	
	/// <summary>
	/// Worked: after setRandomMovementTime(1) with changeDirectionTime 12, the hold check drops the
	/// timer to 0 and a decision runs in that same call. randomSteerDirection is only rerolled when
	/// changeDirectionTime is 12, so a reversal keeps its branch until it ends.
	/// </summary>
	public void RandomMovement(int leftMovementPossibility, int straightMovementPossibility, int rightMovementPossibility,
		int randomMovementValue, int movementTimeLowerBound, int movementTimeUpperBound){
		
		// Buyuk dalgalanmalari yok etmek icin
		if(changeDirectionTime == 12 && randomMovementTime > 0){randomMovementTime--;}
		
		if(randomMovementTime <= 0){
			if(randomMovementValue <= straightMovementPossibility){
					rigidbody.velocity = Vector3.zero;
					transform.rotation = Quaternion.Euler(0, 0, 0);
					directionLeft = false;
					directionRight = false;
					// Going straight ends a reversal in progress, so a new hold time and steer roll follow.
					changeDirectionTime = 12;
			}
			else if(randomSteerDirection <= leftMovementPossibility){				
				// Reversing from right takes 13 calls: at 12 it slows to +6, at 8 it stops, at 4
				// it moves at -6, at 0 it reaches -12 and flips the flags; calls between only
				// count down.
				if(directionRight){
					if(changeDirectionTime == 12){
						rigidbody.velocity = new Vector3(6, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, -2);
						changeDirectionTime--;
					}
					else if(changeDirectionTime == 8){
						rigidbody.velocity = Vector3.zero;
						transform.rotation = Quaternion.Euler(0, 0, 0);
						changeDirectionTime--;
					}
					else if(changeDirectionTime == 4){
						rigidbody.velocity = new Vector3(-6, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, 2);
						changeDirectionTime--;
					}
					else if(changeDirectionTime == 0){
						rigidbody.velocity = new Vector3(-12, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, 5);
						changeDirectionTime = 12;
						directionLeft = true;
						directionRight = false;
					}
					else{
						changeDirectionTime--;
					}
				}// directionRight true
				else{
					// Not heading right, so it turns left at once at -15 with no staged reversal,
					// and changeDirectionTime stays 12.
					rigidbody.velocity = new Vector3(-15, 0, 0);
					transform.rotation = Quaternion.Euler(0, 0, 5);
					directionLeft = true;
					directionRight = false;
				}
			}// leftMovementPossibility
			else if(randomSteerDirection <= rightMovementPossibility){
				// Mirror of the left branch: a plane heading left reverses in the same 13 steps,
				// otherwise it turns right at once.
				if(directionLeft){
					if(changeDirectionTime == 12){
						rigidbody.velocity = new Vector3(-6, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, 2);
						changeDirectionTime--;
					}
					else if(changeDirectionTime == 8){
						rigidbody.velocity = Vector3.zero;
						transform.rotation = Quaternion.Euler(0, 0, 0);
						changeDirectionTime--;
					}
					else if(changeDirectionTime == 4){
						rigidbody.velocity = new Vector3(6, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, -2);
						changeDirectionTime--;
					}
					else if(changeDirectionTime == 0){
						rigidbody.velocity = new Vector3(12, 0, 0);
						transform.rotation = Quaternion.Euler(0, 0, -5);
						changeDirectionTime = 12;
						directionLeft = false;
						directionRight = true;
					}
					else{
						changeDirectionTime--;
					}
				}// directionLeft true
				else{
					rigidbody.velocity = new Vector3(15, 0, 0);
					transform.rotation = Quaternion.Euler(0, 0, -5);
					directionLeft = false;
					directionRight = true;
				}		
			}// rightMovementPossibility
			
			// Only when no reversal is mid-way are a new hold and a new steer roll drawn.
			if(changeDirectionTime == 12){
				randomMovementTime = Random.Range(movementTimeLowerBound, movementTimeUpperBound);
				randomSteerDirection = Random.Range(1,50)*2;
			}
		}// randomMovementTime end		
	}// RandomMovement end	
}
