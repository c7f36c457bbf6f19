/*
 * A close-range enemy that moves by setting its transform directly instead of through the
 * NavMeshAgent. Within 5 units of the Player it slides toward them. Whenever the cooldown allows,
 * it faces TargetTag and plays a random attack clip. A Light trigger pauses it for two seconds,
 * after which it returns to the combat_mode_a animation.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Sets the destination of an AI agent to the position of the specified object.
/// </summary>
public class StaticEnemyAI : MonoBehaviour
{
	public float attackTimer;
	public float coolDown;
	NavMeshAgent nav;
	public string TargetTag;
	public GameObject LightPart;
	public bool AttackCheck=true;
	public List<AnimationClip> anim=new List<AnimationClip>();

	public bool EnemyCheck = true;
	void Start()
	{
		attackTimer = 0;
		coolDown = 4;
		nav = GetComponent<NavMeshAgent>();
		AttackCheck = true;
		EnemyCheck = true;
		LightPart = Resources.Load("LightningStrike") as GameObject;
	}
	void Update()
	{
		if (EnemyCheck)
		{
			if (attackTimer > 0)
			{
				attackTimer -= Time.deltaTime;
			}
			if (attackTimer < 0f)
			{//if timer went below zero, set it to zero
				attackTimer = 0f;
			}

			float dis = Vector3.Distance(this.transform.position, GameObject.FindWithTag("Player").transform.position);
			// The 10-unit test is implied by the 5-unit one, so the approach runs only within 5
			// units.
			if (dis <= 10 && dis <= 5 && AttackCheck == true)
			{
				
				GetComponent<Animation>().Play("run");
				// The step of deltaTime times 10 gives 10 units per second, about 0.17 units per
				// frame at 60 fps. MoveTowards never overshoots the player.
				transform.position = Vector3.MoveTowards(transform.position, GameObject.FindWithTag("Player").transform.position, Time.deltaTime * 10);
			}
			
			if (dis <= 5 && attackTimer == 0)
			{
				// Nothing in this class sets AttackCheck back to true, so after the first attack
				// the enemy stops sliding and only turns and attacks.
				AttackCheck = false;			
				transform.LookAt(GameObject.FindWithTag(TargetTag).transform.position);
				Attack();
				attackTimer = coolDown;
			}
		}
	}
	void Attack()
	{
		int i = Random.Range(0,anim.Count);
		print(i);
		// The clip name comes from the anim list, so each clip there must also exist on this
		// object's Animation component.
		GetComponent<Animation>().Play(anim[i].name);


	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Light")
		{
			// A Light hit pauses this enemy's logic until resetValue, two seconds later.
			EnemyCheck = false;
			Invoke("resetValue", 2);
		}
	}
	void resetValue()
	{
		// Switches to the combat stance as the enemy's logic resumes.
		GetComponent<Animation>().Play("combat_mode_a");
		EnemyCheck = true;
	}
	void PlayerValue()
	{
		GameObject.FindWithTag("Player").GetComponent<PlayerControllerScript>().enabled = true;
		GameObject.FindWithTag("Player").GetComponent<PlayerMovementController>().enabled = true;
		GameObject.FindWithTag("Player").GetComponent<PlayerCollisionDetection>().enabled = true;
	}
	void cam()
	{
		Camera.main.GetComponent<CameraShake>().enabled=false;
	}
}
