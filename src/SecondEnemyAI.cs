/*
 * Runs the same chase, cooldown and Light-freeze loop as EnemyAI. Its Attack only plays a random
 * clip from anim and the enemy-attack sound through AudioScript.Instance, with no stun, damage or
 * camera shake.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Sets the destination of an AI agent to the position of the specified object.
/// </summary>
public class SecondEnemyAI : MonoBehaviour
{
	public float attackTimer;
	public float coolDown;
	NavMeshAgent nav;
	public string TargetTag;
	public GameObject LightPart;
	public bool AttackCheck = true;
	public List<AnimationClip> anim = new List<AnimationClip>();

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
			// The run command fires from 3.5 to 30 units and repeats each frame from 3.6 upward,
			// because the check below re-arms AttackCheck there.
			if (dis <= 30 && dis >= 3.5 && AttackCheck == true)
			{
				AttackCheck = false;
				GetComponent<Animation>().Play("run");
				nav.SetDestination(GameObject.FindWithTag(TargetTag).transform.position);
				transform.LookAt(GameObject.FindWithTag("Player").transform.position);
			}
			if (dis >= 3.6)
			{
				AttackCheck = true;
			}

			// attackTimer reaches exactly 0 through the clamp above. After an attack, coolDown
			// keeps the next one at least 4 seconds away.
			if (dis <= 3.4 && attackTimer == 0)
			{
				nav.SetDestination(GameObject.FindWithTag(TargetTag).transform.position);
				transform.LookAt(GameObject.FindWithTag(TargetTag).transform.position);
				Attack();
				attackTimer = coolDown;
			}
		}
	}
	void Attack()
	{
		// The integer Random.Range excludes its upper bound, so i runs from 0 to anim.Count - 1.
		int i = Random.Range(0, anim.Count);
		print(i);
		GetComponent<Animation>().Play(anim[i].name);
		AudioScript.Instance.EnemyAttackFun();
	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Light")
		{
			EnemyCheck = false;
			// While EnemyCheck is false, Update skips everything, including the cooldown
			// countdown.
			Invoke("resetValue", 2);
		}
	}
	void resetValue()
	{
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
		Camera.main.GetComponent<CameraShake>().enabled = false;
	}
}
