/*
 * Turns the player toward a target point on the ground plane. With lookAtCenter, the target is 11
 * units ahead of the player, and a positive time blocks further looks until AllowLook clears the
 * block. With lookAtProjectile, the target keeps pos's x but sits 5 units ahead of the player.
 * ResetPlayerRotate and AllowRotate switch turning off and on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RotatePlayerCommand : Command.ICommand {

	private bool rotatePlayer = true;
	private bool allowLook = true;

	[IoC.Inject]
	public PlayerModel model { private get; set; }

	public Vector3 pos { private get; set; }

	public bool lookAtProjectile { private get; set; }
	public bool lookAtCenter { private get; set; }
	public float time { private get; set; }

	public void Execute() {
		if ( allowLook == true ){
			if ( lookAtCenter == true ){
				Vector3 playerPos = model.playerInGame.transform.position;
				pos = new Vector3 ( playerPos.x, playerPos.y, playerPos.z + 11.0f );

				if ( time > 0.0f ){
					// Blocks every later Execute on this instance until the wait ends, including
					// calls that only aim at a projectile.
					allowLook = false;
					Coroutiner.StartCoroutine ( AllowLook ( time ) );
				}
			}

			if ( rotatePlayer == true ){
				Vector3 projectilePos = pos;
				if ( lookAtProjectile == true ){
					float playerZ = model.playerInGame.transform.position.z + 5.0f;

					projectilePos = new Vector3 ( pos.x, pos.y, playerZ );
				}

				// Setting y to 0 keeps LookAt aiming at ground level.
				projectilePos.y = 0.0f;

				model.playerTransform.LookAt ( projectilePos );
				model.playerTransform.Rotate ( new Vector3 ( 180.0f, model.playerTransform.rotation.y , 180.0f ) );
			}
		}
	}

	private IEnumerator AllowLook ( float timeToWait ){
		yield return new WaitForSeconds ( timeToWait );
		allowLook = true;
	}

	public void ResetPlayerRotate(){
		rotatePlayer = false;
	}

	public void AllowRotate(){
		rotatePlayer = true;
	}
}
