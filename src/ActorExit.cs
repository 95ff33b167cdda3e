/*
 * An exit actor driven by two broadcasts: each EXIT_PHASE sinks it 0.5 units and EXIT_END destroys
 * it. DestroyActor removes both listeners before the base destroy.
 */
using UnityEngine;

public class ActorExit : ActorBase
{
	public override void Init()
	{
		Messenger.AddListener("EXIT_PHASE", this.ExitPhase);
		Messenger.AddListener("EXIT_END", this.DestroyActor);
		base.Init();
	}

	private void ExitPhase()
	{
		float x = base.transform.position.x;
		float y = base.transform.position.y - 0.5f;
		float z = base.transform.position.z;
		base.transform.position = new Vector3(x, y, z);
	}

	public override void Touched(Vector3 hitPoint)
	{
		if (!this.touched)
		{
			this.touched = true;
		}
	}

	public void OnDestroy()
	{
		this.DestroyActor();
	}

	public override void DestroyActor()
	{
		// DestroyActor can run from both EXIT_END and OnDestroy, so each key is checked before
		// removing.
		if (Messenger.eventTable.ContainsKey("EXIT_PHASE"))
		{
			Messenger.RemoveListener("EXIT_PHASE", this.ExitPhase);
		}
		if (Messenger.eventTable.ContainsKey("EXIT_END"))
		{
			Messenger.RemoveListener("EXIT_END", this.DestroyActor);
		}
		base.DestroyActor();
	}
}
