using UnityEngine;
using net.evtanex.FPSCounter;
using net.evtanex.AutoQualityChooser;
using net.evtanex.Singleton;

[RequireComponent(typeof(ParticleSystem))]
public class ParticleAmountIncreaser : MonoBehaviour
{
	//This script controls amount of particles

	#region private variables
	ParticleSystem particles;       //Particle system from game object
	#endregion

	//
	// MonoBehaviour Methods
	//
	void Start ()
	{
		particles = GetComponent<ParticleSystem>();
		// Emission starts at zero and only ever grows.
		particles.emissionRate = 0;
	}

	/// <summary>
	/// While the frame rate is at least 90% of the minimum, the rate gains 10 per second. For
	/// example, a minimum of 30 gives a threshold of 27 fps. The rate is never lowered.
	/// </summary>
	void Update ()
	{
		//Increases amount of particles while performance allows it
		if(Singleton<FramerateCounter>.Instance.currentFrameRate >= 0.9*Singleton<AutoQualityChooser>.Instance.settings.minAcceptableFramerate)
		particles.emissionRate += Time.deltaTime*10.0f;
		
	}
}
