/*
 * Keeps curHealth between 0 and maxHealth and sets healthBarLength to half the screen width,
 * scaled by the health fraction.
 */
using UnityEngine;

public class PlayerHealth : MonoBehaviour
{
	public float healthBarLength;
	public int maxHealth = 100;
	 public int curHealth = 100;
	
	// Use this for initialization
	void Start ()
	{
		healthBarLength = Screen.width / 2;
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Adjusting by 0 every frame recomputes the length after a screen resize or a direct
		// change to curHealth.
		AddjustCurrentHealth(0);
	}
	
	
	public void AddjustCurrentHealth(int adj)
	{
		curHealth += adj;
		
		// The x scale drops to 0 only when health went below 0, not when it lands exactly on 0.
		if (curHealth < 0)
		{
			curHealth = 0;
			transform.localScale= new Vector3(0,1,1);
		}
		if (curHealth > maxHealth)
			curHealth = maxHealth;
		
		// This runs before the division below, so a maxHealth of 0 becomes 1 and the division
		// never uses 0.
		if (maxHealth < 1)
			maxHealth = 1;
		
		// Screen.width / 2 is integer division. With a width of 800 and 50 of 100 health, the
		// length is 400 × 0.5 = 200.
		healthBarLength = (Screen.width / 2) * (curHealth / (float)maxHealth);
	}
}
