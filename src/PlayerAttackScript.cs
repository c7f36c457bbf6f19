/*
 * Reacts to this object's trigger contacts according to the other collider's tag. Start loads four
 * prefabs from Resources, and OnTriggerEnter spawns them as hit effects, pushes the hit body away
 * and updates the shared StaticVariables counters. Tanks and helicopters share a single Count,
 * which only advances toward their destroy thresholds. Enemies lose health through an Image fill
 * bar. Blast spawns an explosion effect, then after five seconds calls success, which calls the
 * camera's GamePlay.SuccessFun.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class PlayerAttackScript : MonoBehaviour {

	public GameObject EnemyCollisionPart;
	int count;
	public GameObject Fire;
	public GameObject can;
	public GameObject BlastP;
	// Use this for initialization
	void Start () {
		// Resources.Load looks up each prefab by name under a Resources folder, so these names
		// must match the asset names there.
		EnemyCollisionPart = Resources.Load("LightningStrike") as GameObject;
		Fire = Resources.Load("Fire") as  GameObject;
		can = Resources.Load("Can") as  GameObject;
		BlastP = Resources.Load("BlastP") as GameObject;


	}
	
	public void OnTriggerEnter(Collider c){
		if(c.gameObject.tag=="TrafficCar"){

			Camera.main.GetComponent<GamePlay>().FuelNoButton();


		}
		if(c.gameObject.tag=="Tank"){
			// StaticVariables.Count is one static counter shared by every tank and helicopter, not
			// a per-object hit count.
			StaticVariables.Count++;
			GameObject fire = GameObject.Instantiate(Fire,c.gameObject.transform.position,Quaternion.identity);
			Destroy(fire, 1.5f);
			if(StaticVariables.Count>=10){
				// Retagging stops later contacts from matching the Tank branch again, so
				// EnemyCount is added once for this object.
				c.gameObject.tag ="Untagged";
				
				int pushPower = 50;
				
				// The direction points from this object to the hit one, so the force pushes the
				// target away. It is applied once with the default force mode.
				Vector3 dir = c.transform.position - transform.position;
				dir.Normalize();
				c.gameObject.GetComponent<Rigidbody>().AddForce(dir * pushPower);
				GameObject fire1 = GameObject.Instantiate(Fire,c.gameObject.transform.position,Quaternion.identity);
				StaticVariables.EnemyCount ++;
				fire1.transform.SetParent(c.gameObject.transform);
				
				
			}
		}
		if(c.gameObject.tag=="CarCube"){

			c.gameObject.tag ="Untagged";
			
			int pushPower = 50;
			
			Vector3 dir = c.transform.position - transform.position;
			dir.Normalize();
			c.gameObject.GetComponent<Rigidbody>().AddForce(dir * pushPower);
			GameObject fire = GameObject.Instantiate(Fire,c.gameObject.transform.position,Quaternion.identity);
			fire.transform.SetParent(c.gameObject.transform);

			c.GetComponent<hoMove>().Stop();
			// Each FindWithTag call searches again and returns one active object tagged Enemy;
			// that object is detached and its collider, NavMeshAgent and EnemyAI are switched on.
			GameObject.FindWithTag("Enemy").transform.SetParent(null);
			GameObject.FindWithTag("Enemy").GetComponent<CapsuleCollider>().enabled=true;
			GameObject.FindWithTag("Enemy").GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = true;
			GameObject.FindWithTag("Enemy").GetComponent<EnemyAI>().enabled=true;
		}
	





		if(c.gameObject.tag=="Enemy"){



			GameObject CollisionPart = GameObject.Instantiate(EnemyCollisionPart, c.gameObject.transform.position, Quaternion.identity);
			Destroy(CollisionPart, 1.5f);
			// The health bar must be an Image at child path 0/0/0. Each hit lowers its fill by
			// 0.05, and Unity keeps fillAmount between 0 and 1.
			c.gameObject.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().fillAmount-=.05f;
			
			int pushPower = 50;
			
			Vector3 dir = c.transform.position - transform.position;
			dir.Normalize();
			c.gameObject.GetComponent<Rigidbody>().AddForce(dir * pushPower);
			c.GetComponent<Animation>().Play("dying_a");

			

			if(c.gameObject.transform.GetChild(0).GetChild(0).GetChild(0).GetComponent<Image>().fillAmount <=0){
				
				// The "Levels" preference selects the outcome: on levels 6 and 9 a drained enemy
				// counts toward ShipCount, otherwise toward EnemyCount and a Can drop.
				if(PlayerPrefs.GetInt("Levels")==6 || PlayerPrefs.GetInt("Levels") ==9){
					
					c.gameObject.SetActive(false);
					StaticVariables.ShipCount++;
					print (StaticVariables.ShipCount);
				}else{
					
					StaticVariables.EnemyCount ++;
					
					GameObject.Instantiate(can, c.gameObject.transform.position, Quaternion.identity);
					
					c.gameObject.tag ="Untagged";
					c.gameObject.SetActive(false);
					c.gameObject.GetComponent<UnityEngine.AI.NavMeshAgent>().enabled = false;
				}
			}
			
		}
		
		
		
		
		if(c.gameObject.tag=="Helicopter"){

			StaticVariables.Count++;
			GameObject fire = GameObject.Instantiate(Fire,c.gameObject.transform.position,Quaternion.identity);
			Destroy(fire, 1.5f);
			// Because Count is shared with tanks, earlier tank hits also bring a helicopter closer
			// to this threshold of 4.
			if(StaticVariables.Count >= 4){
				c.gameObject.tag ="Untagged";
				
				StaticVariables.EnemyCount ++;
				GameObject.Instantiate(Fire,c.gameObject.transform.position,Quaternion.identity);
				c.gameObject.GetComponent<Rigidbody>().isKinematic =false;

				c.gameObject.GetComponent<hoMove>().Stop();
				
			}
			
		}
			
			
	}
	

	
	void Blast(){
	
		
		print("YES ddddddddddddddddddddddddddd");
		GameObject.Instantiate(BlastP, GameObject.FindWithTag("Respawn").transform.position, Quaternion.identity);
		
		Camera.main.GetComponent<CameraShake>().enabled = true;
		// Invoke finds the method by its string name, so renaming success silently stops the
		// delayed call.
		Invoke("success",5);
		
		
	}
	void success(){
		Camera.main.GetComponent<GamePlay>().SuccessFun();
		
		
	}
}
