/*
 * Drives a HUD bar that shows a remaining fraction, along with an animated wind-up key.
 * UpdateWindUpGear picks the bar's color and target width. Update eases the drawn width toward
 * that target and plays the key backward while the bar grows. WindUp either holds the bar for a
 * key delay or runs glow particles for a set time.
 */
using UnityEngine;

public class GearParams : MonoBehaviour
{
	public UISprite barSprite;
	public UILabel leftfriendassist;
	/// <summary>
	/// While false, UpdateWindUpGear ignores new values.
	/// </summary>
	private bool turnedOn=true;
	private bool countfriendassist=true;
	
	public Color redColor;
	public Color yellowColor;
	public Color greenColor;
	public Color deathColor;
	
	public float windDownBarSpeed;
	public float windUpBarSpeed;

	public Animation keyAnimation;
	public float windUpAnimationSpeedMultiplier;
	
	public GameObject fakeKeySprite;
	public ParticleSystem glowParticles;
	
	public float windUpKeyDelay;
	public float glowParticlesDuration;
	
	float maxWidth;
	int clampedMaxWidth;
	float targetWidth;
	float currentWidth;
	
	float glowParticlesEmissionRate;
	float keyDelay;
	float glowDelay;
	
	public Vector3 KeyPosition
	{
		get
		{
			return keyAnimation.transform.position;
		}
	}
	
	public void WindUp(bool viaKey)
	{
		if (viaKey)
		{
			// Update holds the bar still until this delay has counted down.
			keyDelay = windUpKeyDelay;
		}
		else
		{
			// Restores the rate cached in Start, and Update sets it back to zero when glowDelay
			// runs out.
			glowParticles.emissionRate = glowParticlesEmissionRate;
			glowDelay = glowParticlesDuration;
		}
	}
	
	public void UpdateWindUpGear(float left)
	{
		if(turnedOn==true){
			// Example: left 0.3 with a 200-pixel sprite gives yellow and a target of 220 * 0.3 =
			// 66.
			if( left < 0.25f )
			{
				barSprite.color = redColor;
			}
			else if( left < 0.5f )
			{
				barSprite.color = yellowColor;
			}
			else
			{
				barSprite.color = greenColor;
			}
			targetWidth = maxWidth * left;
		}
	}
	
	public void SetDeathMode()
	{
	    StopGear();
		barSprite.color = deathColor;
		barSprite.width = clampedMaxWidth;
		// With target and current equal to the drawn width, Update leaves the full bar where it
		// is.
		targetWidth = clampedMaxWidth;
		currentWidth = clampedMaxWidth;
	}
	
	public void StopGear()
	{
		keyAnimation.Stop();
		turnedOn = false;
	}
	
	public void StartGear()
	{
		keyAnimation.Play();
		turnedOn = true;
	}
	
	public void SwitchTo2D()
	{
		// Turn off 3D stuff and turn on a 2d noise sprite
		keyAnimation.gameObject.active = false;
		fakeKeySprite.active = true;
	}
	
	public void SwitchTo3D()
	{
		// Deactivate the noise sprite
		keyAnimation.gameObject.active = true;
		fakeKeySprite.active = false;
		keyAnimation.Play();
	}
	
	// Use this for initialization
	void Start () {
		glowParticlesEmissionRate = glowParticles.emissionRate;
		glowParticles.emissionRate = 0;
		
		clampedMaxWidth = barSprite.width;
		// A full reading overshoots the drawn bar by 10 percent, while the drawn width is clamped
		// to clampedMaxWidth.
		maxWidth = clampedMaxWidth * 1.1f;
		barSprite.color = greenColor;
		targetWidth = maxWidth;
		currentWidth = maxWidth;
		
		if (Singleton<GameProgression>.Instance.LoadInProgress())
		{
			SwitchTo2D();
		}
		else
		{
			SwitchTo3D();
		}
			
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (countfriendassist==true)
		{
			
			countfriendassist=false;
		}
		
		if (keyDelay > 0.0f)
		{
			keyDelay -= Time.deltaTime;
		}
		
		if (glowDelay > 0.0f)
		{
			glowDelay -= Time.deltaTime;
			if (glowDelay <= 0.0f)
			{
				glowParticles.emissionRate = 0;
			}
		}
		
		if (keyDelay <= 0.0f && (int)targetWidth != barSprite.width )
		{
			float diff = (targetWidth-currentWidth);
			float speed = diff < 0 ? windDownBarSpeed : windUpBarSpeed;
			float barAdjust = speed * Time.deltaTime;
			
			if (Mathf.Abs(diff) < 0.01f)
			{
				currentWidth = targetWidth;
			}
			else
			{
				// Each frame closes a share speed * deltaTime of the gap, so speed 2 at 0.02 s
				// closes 4 percent and the bar slows near the target.
				currentWidth += diff*barAdjust;
			}
			
			barSprite.width = (int)Mathf.Clamp( currentWidth, 0, clampedMaxWidth );
		}

		// A clamped target above the drawn width means the bar is growing, so the key animation
		// plays backward, scaled by the multiplier.
		if ((int)Mathf.Min(targetWidth, clampedMaxWidth) > barSprite.width)
		{
			keyAnimation[keyAnimation.clip.name].speed = -1 * windUpAnimationSpeedMultiplier;
		}
		else
		{
			keyAnimation[keyAnimation.clip.name].speed = 1;
		}
		
	}
	
}
