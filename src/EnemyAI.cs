/*
 * Drives a melee enemy against the object tagged Player. Each frame it measures the distance, runs
 * toward the TargetTag object through the NavMeshAgent when 3.5 to 30 units away, and attacks with
 * a random clip within 3.4 units once the cooldown allows. Random index 1 is a ground spell. It
 * spawns lightning on the player, stuns them, drains the health bar and shakes the camera. Invoke
 * then restores control and stops the shake. A Light trigger freezes all of this for two seconds.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Sets the destination of an AI agent to the position of the specified object.
/// </summary>
public class EnemyAI : MonoBehaviour
{
	public float attackTimer;
	public float coolDown;
	NavMeshAgent nav;
	public string TargetTag;
	public GameObject LightPart;
	/// <summary>
	/// Cleared when the run command is issued and set again once the distance reaches 3.6 or more.
	/// </summary>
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
			if (dis <= 30 && dis >= 3.5 && AttackCheck == true)
			{
				AttackCheck = false;
				GetComponent<Animation>().Play("run");
				nav.SetDestination(GameObject.FindWithTag(TargetTag).transform.position);
				transform.LookAt(GameObject.FindWithTag("Player").transform.position);
			}
			// Because this re-arms at any distance of 3.6 or more, the run command repeats every
			// frame from 3.6 to 30 units. Only between 3.5 and 3.6 is it issued once.
			if (dis >= 3.6)
			{
				AttackCheck = true;
			}

			// The exact comparison with zero works because the countdown is clamped to 0. Between
			// 3.4 and 3.5 units neither running nor attacking starts.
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
		int i = Random.Range(0,anim.Count);
		print(i);
		GetComponent<Animation>().Play(anim[i].name);
		if (i == 1)
		{
			// Play returns false when the clip cannot be played, and then the spell effects are
			// skipped. When it succeeds, it replaces the clip started just above.
			if (GetComponent<Animation>().Play("staff_earthquake_spell"))
			{
				GameObject Lights;
				Lights = Instantiate(LightPart, GameObject.FindWithTag("Player").transform.position, Quaternion.identity);
				Destroy(Lights, 1.5f);
				AudioScript.Instance.GroundAttack();
				GameObject.FindWithTag("Player").GetComponent<PlayerControllerScript>().enabled = false;
				GameObject.FindWithTag("Player").GetComponent<PlayerMovementController>().enabled = false;
				GameObject.FindWithTag("Player").GetComponent<PlayerCollisionDetection>().enabled = false;
				GameObject.FindWithTag("Player").GetComponent<Animation>().Play("S_Dying_B");
				// Image clamps fillAmount to 0..1, so a full bar empties after 100 spell hits.
				GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount -= 0.01f;
				// When the bar is empty, the player stays disabled and the round ends through
				// GamePlay. Otherwise, PlayerValue re-enables control 1.5 seconds later.
				if (System.Math.Abs(GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount) <= 0f)
				{
					GameObject.FindWithTag("Enemy").GetComponent<EnemyAI>().enabled = false;
					Camera.main.GetComponent<GamePlay>().FuelNoButton();
				}
				else
					Invoke("PlayerValue", 1.5f);
				Camera.main.GetComponent<CameraShake>().enabled = true;
				Invoke("cam", 1);
			}
		}

	}
	public void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "Light")
		{
			EnemyCheck = false;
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
		Camera.main.GetComponent<CameraShake>().enabled=false;
	}
}
