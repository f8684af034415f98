/*
 * Moves an enemy forward each frame and, while Hit_Head reports hitCheck, runs one enemyHit cycle
 * at a time: it attacks the player if playerCollisionWithElephant is set, and otherwise walks
 * toward them. Contact with the Player or health at or below zero sets that flag.
 */
using UnityEngine;
using System.Collections;

public class enemyDieElephant : MonoBehaviour {

		public float elephantHealth = 100f;
		public Animation Deer;
	public float deerSpeed;
	public float elephantSpeed;
	private Transform player;
	public bool playerCollisionWithElephant;
	bool enemyHitRunning;

		// Use this for initialization
		void Start () {
	

						player = GameObject.FindGameObjectWithTag ("Player").transform;

						elephantSpeed = 0.3f;
						playerCollisionWithElephant = false;

		}

		// Update is called once per frame
		void Update () {



						Debug.Log (elephantHealth);

					gameObject.transform.Translate (Vector3.forward * deerSpeed * Time.deltaTime);


						// The guard keeps one cycle alive at a time, so the 2-point damage lands
						// at most once per 0.1 seconds, roughly 20 health per second.
						if (!enemyHitRunning)
								StartCoroutine (enemyHit ());

						if (elephantHealth <= 0) {
								playerCollisionWithElephant = true;
						}

		}


		void OnCollisionEnter (Collision collision)
		{

						if (collision.gameObject.tag == "Player") {
				
								playerCollisionWithElephant = true;
				

						}
		
		

		}



	IEnumerator enemyHit(){
		enemyHitRunning = true;

		if ((gameObject.GetComponent <Hit_Head> ().hitCheck) == true) {


						if (playerCollisionWithElephant == true) {
								elephantSpeed = 0;
								Deer.Stop ("amble");
								Deer.Play ("TuskComboAttack");
								HealthManager1.health -= 2f;
						}
			
				yield	return new WaitForSeconds (0.1f);

						if (playerCollisionWithElephant == false) {
								Deer.Play ("amble");
								transform.LookAt (player);
								// The step ignores deltaTime: 0.3 units per cycle, about 3 per
								// second; once an attack has set elephantSpeed to 0, the enemy no
								// longer advances here.
								transform.position = Vector3.MoveTowards (transform.position, player.position, elephantSpeed);


						}
	
		}
		enemyHitRunning = false;
			



	}



	}
