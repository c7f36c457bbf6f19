/*
 * Central sound player for the game. Other scripts reach it through the static Instance and call
 * one method per game event. Each method plays its assigned clip once on the audioPlay source.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
	public AudioClip BtnClip;
	public AudioClip hrnClip;
	public AudioClip gear;
	public AudioClip SuccessClip;
	public AudioClip FailClip;
	public AudioClip DeathClip;
	public AudioClip PoweFill;
	public AudioClip PlayerAttack;
	public AudioClip Pedstrain;
	public AudioClip EnemyAttack;
	public AudioClip EnemyGroundAttack;
	public AudioSource audioPlay;
	public AudioSource audioplaytrain;
	public AudioSource SuccessClip1;
	public AudioSource FailClip1;
	public AudioSource PoweFillSource;
	public AudioSource DeathClip1;
	public AudioSource attacksound;
	public AudioSource ped;
	public AudioSource ene;
	public AudioSource EneGroundAttack;

	static AudioScript instance;
	public static AudioScript Instance
	{
		get
		{
			// The lookup by the object name "Main Camera" runs only until a component is found,
			// because the result is cached in instance; while it stays null, each access searches
			// again.
			if (instance == null) instance = GameObject.Find("Main Camera").GetComponent<AudioScript>();

			return instance;
		}
	}
	public void PowerFillFun()
	{
		// PlayOneShot lets clips overlap on the same source, so a new event sound does not cut off
		// one that is still playing.
		audioPlay.GetComponent<AudioSource>().PlayOneShot(PoweFill);
	}
	public void EnemyAttackFun()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(EnemyAttack);
	}
	public void GroundAttack()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(EnemyGroundAttack);
	}
	public void PlayerAttackSound()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(PlayerAttack);
	}
	public void LevelsuccessSound()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(SuccessClip);
	}
	public void LevelFailSound()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(FailClip);
	}
	public void ButtonSound()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(BtnClip);
	}
	public void Gun()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(gear);
	}
	public void HornSound()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(hrnClip);
	}
	public void Death()
	{
		audioPlay.GetComponent<AudioSource>().PlayOneShot(DeathClip);
	}
}
