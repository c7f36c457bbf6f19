/*
 * Damage trigger on an enemy's weapon. When it touches the Player while the parent Animation plays
 * one of three named attack clips, it stuns the player, spawns blood, drains the health bar, and
 * then either ends the round through GamePlay or restores control 1.5 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemySwordScript : MonoBehaviour
{
	public GameObject Blood;
	public GameObject BlastP;
	void Start()
	{
		Blood = Resources.Load("Blood") as GameObject;
	}
	public void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "Player")
		{
			
				// Contact during any other clip, such as running, deals no damage.
				if ((GetComponentInParent<Animation>().IsPlaying("scissors_bow")) || (GetComponentInParent<Animation>().IsPlaying("two_stright_jump_bows")) || (GetComponentInParent<Animation>().IsPlaying("stright_dowble_bow")))
				{

					col.gameObject.GetComponent<PlayerMovementController>().enabled = false;
					col.gameObject.GetComponent<PlayerControllerScript>().enabled = false;
					col.gameObject.GetComponent<PlayerCollisionDetection>().enabled = false;
					GameObject blood;
					// The blood effect appears one unit above the weapon and is destroyed after
					// 1.5 seconds.
					blood=Instantiate(Blood,new Vector3(transform.position.x,transform.position.y+1,transform.position.z),Quaternion.identity);
					Destroy(blood,1.5f);
					col.gameObject.GetComponent<Animation>().Play("S_Dying_B");
					// Each hit removes 0.001, so a full bar takes 1000 hits to empty.
					GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount -= 0.001f;
					if (System.Math.Abs(GameObject.FindWithTag("PlayerHealthBar").GetComponent<Image>().fillAmount) <= 0f)
					{
						Camera.main.GetComponent<GamePlay>().FuelNoButton();
					}
					else
						Invoke("RestoreControl", 1.5f);
				}
			
		}
	}
	void RestoreControl()
	{
		GameObject.FindWithTag("Player").GetComponent<PlayerControllerScript>().enabled = true;
		GameObject.FindWithTag("Player").GetComponent<PlayerMovementController>().enabled = true;
		GameObject.FindWithTag("Player").GetComponent<PlayerCollisionDetection>().enabled = true;
	}


}
