/*
 * Plays the box-opening animation for a box id, then hands over to the reward panel. Show
 * activates the object, pushes an escape listener and calls ShowBoxOpen. ShowBoxOpen resets the
 * two box meshes, picks their material by id, starts the animations, hides the effects and arms a
 * 1.3 second timer. Update then steps a timer-driven state machine each frame: after 1.3 s it
 * waits 0.1 s more, turns on the effect and particles, and waits 0.5 s. On the next frame it calls
 * Hide and shows uiBoxGet with the same id, about 1.9 s in all.
 */
using System;
using UnityEngine;

public class UI_Shop_BoxOpen : MonoBehaviour
{
	// Overlay Stage
	public UI_Shop_BoxInfo_Get uiBoxGet;

	// Material
	public Material WoodenMat;
	public Material BrozenMat;
	public Material SivlerMat;
	public Material GoldenMat;

	// Animation Object
	public MeshRenderer BoxRender1;
	public MeshRenderer BoxRender2;
	public AnimationIgnoreTimescale BoxAnimation;
	public AnimationIgnoreTimescale effectAnimation;
	public GameObject boxEffect;
	public ParticleIgnoreTimeScale particle1;
	public ParticleIgnoreTimeScale particle2;

	Vector3 BoxRender1InitPos = Vector3.zero;
	Vector3 BoxRender1InitEuler = Vector3.zero;
	/// <summary>
	/// Rest pose of the box pieces, restored in ShowBoxOpen before each play of the box animation.
	/// </summary>
	Vector3 BoxRender2InitPos = new Vector3(0.0f, 0.618f, -0.476f);
	Vector3 BoxRender2InitEuler = Vector3.zero;
	/// <summary>
	/// One timer reused by every state; each transition resets it to the next state's delay.
	/// </summary>
	FlexibleRealTimeRegulator m_tTimeRegulator = new FlexibleRealTimeRegulator();

	// Local loading state.
	private int boxID;
	/// <summary>
	/// States run in this order; each advances only when the timer ends, except WaitingFinish,
	/// which acts on the first frame it is reached.
	/// </summary>
	enum OpenBoxState
	{
		OpenningBox,
		ShowBoxEffect,
		ShowParticle,
		WaitingFinish
	}
	private OpenBoxState openBoxState;

	public void Show(int _BoxID)
	{
		boxID = _BoxID;

		gameObject.SetActiveRecursively(true);
		UI_Manage.GetInstance().PushInputEscapeLisener(KeyEscapeClicked);

		ShowBoxOpen(_BoxID);

		EnableButtons();
	}

	void Update()
	{
		switch (openBoxState)
		{
			case OpenBoxState.OpenningBox:
				{
					if (m_tTimeRegulator.IsTimeEnd())
					{
						// Show box effecct.
						openBoxState = OpenBoxState.ShowBoxEffect;
						m_tTimeRegulator.ResetPeriodTime(0.1f);	// Delay next state.
					}
				}
				break;
			case OpenBoxState.ShowBoxEffect:
				{
					if (m_tTimeRegulator.IsTimeEnd())
					{
						// Show box effecct.
						boxEffect.SetActiveRecursively(true);
						particle1.gameObject.SetActiveRecursively(true);
						particle2.gameObject.SetActiveRecursively(true);
						particle1.Play(1.5f);
						particle2.Play(1.5f);

						openBoxState = OpenBoxState.ShowParticle;
						m_tTimeRegulator.ResetPeriodTime(0.5f);	// Delay next state.
					}
				}
				break;
			case OpenBoxState.ShowParticle:
				{
					if (m_tTimeRegulator.IsTimeEnd())
					{
						openBoxState = OpenBoxState.WaitingFinish;
					}
				}
				break;
			case OpenBoxState.WaitingFinish:
				{
					// Change to another UI and delete self.
					Hide();
					// Hide has already deactivated this object, so Update will not run again and
					// the hand-off happens only once.
					uiBoxGet.Show(boxID);
				}
				break;
		}
	}

	private void ShowBoxOpen(int _BoxID)
	{
		gameObject.SetActiveRecursively(true);

		// Reset transform.
		BoxRender1.transform.localPosition = BoxRender1InitPos;
		BoxRender1.transform.localEulerAngles = BoxRender1InitEuler;
		BoxRender2.transform.localPosition = BoxRender2InitPos;
		BoxRender2.transform.localEulerAngles = BoxRender2InitEuler;

		// Load texture.
		switch (_BoxID)
		{
			// Ids 0 to 3 pick the wooden, bronze, silver and gold materials; any other id keeps
			// the material from the previous opening.
			case 0:
				BoxRender1.sharedMaterial = WoodenMat;
				BoxRender2.sharedMaterial = WoodenMat;
				break;
			case 1:
				BoxRender1.sharedMaterial = BrozenMat;
				BoxRender2.sharedMaterial = BrozenMat;
				break;
			case 2:
				BoxRender1.sharedMaterial = SivlerMat;
				BoxRender2.sharedMaterial = SivlerMat;
				break;
			case 3:
				BoxRender1.sharedMaterial = GoldenMat;
				BoxRender2.sharedMaterial = GoldenMat;
				break;
		}

		// Box animation.
		BoxAnimation.Play("BoxAnimation", false, false);
		effectAnimation.Play("FX_LightTurning", false, false);

		// Hide effect and particle.
		particle1.gameObject.SetActiveRecursively(false);
		particle2.gameObject.SetActiveRecursively(false);
		boxEffect.SetActiveRecursively(false);

		// UI Stete.
		m_tTimeRegulator.ResetPeriodTime(1.3f);
		// Resetting the state here restarts the sequence from the first step even if a previous
		// opening stopped part-way.
		openBoxState = OpenBoxState.OpenningBox;
	}

	public void Hide()
	{
		UI_Manage.GetInstance().PopInputEscapeLisener(KeyEscapeClicked);

		gameObject.SetActiveRecursively(false);
	}

	public void AnimationOutFinished()
	{
		gameObject.SetActiveRecursively(false);
	}

	public void EnableButtons()
	{
	}

	public void DisableButtons()
	{
	}

	public void KeyEscapeClicked()
	{
		// The escape handler does nothing whether or not the object is active.
		if (gameObject.active)
		{
		}
	}

	private void ButtonOnClicked(GameObject button)
	{
	}
}
