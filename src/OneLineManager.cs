/*
 * Draws a line that follows the pointer and passes through targeted actors. Each tick raycasts
 * from the main camera through the first touch, or through the mouse in the editor, and moves the
 * line's current vertex to the hit point. Each ACTOR_TARGETED adds a vertex. TOUCH_ENDED destroys
 * the line and builds a fresh holder.
 */
using UnityEngine;
using System.Collections.Generic;
using IoC;

public class OneLineManager : ITickable
{
	private const float LINE_WIDTH = 0.2f;
	
	List<LineRenderer> lines;
	Dictionary<int, Vector3> linePositions;
	
	int lineAmount;
	bool drawLine;

	GameObject lineHolder;

	public OneLineManager ()
	{
		lines = new List<LineRenderer>();
		linePositions = new Dictionary<int, Vector3>();
		lineAmount = 0;
		
		SetDefaultValues();

		Messenger.AddListener("TOUCH_ENDED", TouchEnded);
		Messenger.AddListener<ActorTargeted>(ActorMessage.ACTOR_TARGETED, StartDrawLine);
	}

	void SetDefaultValues()
	{
		Color color = Color.white;

		lineHolder = new GameObject();
		LineRenderer lineRenderer = lineHolder.AddComponent<LineRenderer>();
		lineRenderer.material = new Material(Shader.Find("Particles/Additive"));
		lineRenderer.SetColors(color, color);
		lineRenderer.SetWidth(LINE_WIDTH, LINE_WIDTH);
		lineHolder.layer = 10;
		
		lines.Clear();
		linePositions.Clear();
		lineAmount = 0;
	}
	
	void CreateLineRenderer()
	{
		LineRenderer newLine = lineHolder.GetComponent<LineRenderer>();
		newLine.SetVertexCount(lineAmount + 2);
		
		lines.Add(newLine);
	}
	
	void TouchEnded()
	{
		foreach(LineRenderer line in lines)
		{
			line.SetVertexCount(0);
			GameObject.Destroy(line.gameObject);
		}
		LineRenderer holderLine = lineHolder.GetComponent<LineRenderer>();
		GameObject.Destroy(holderLine.sharedMaterial);
		GameObject.Destroy(lineHolder);
		SetDefaultValues();
	}
	
	void StartDrawLine (ActorTargeted actorTargeted)
	{
		// The flag lets the next RayCast draw once at the current index before lineAmount
		// advances. This pins the vertex where the pointer was when the actor was targeted.
		drawLine = true;
		CreateLineRenderer();
	}
	
	public void Tick(float delta)
	{
		RayCast();
	}
	
	void RayCast()
	{
		RaycastHit hit;

		if(Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			
			Ray ray = Camera.main.ScreenPointToRay(touch.position);
			
			if(Physics.Raycast(ray, out hit))
			{
				DrawLine(hit.point);
			}
		}
		else if(Application.isEditor)
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
			if(Physics.Raycast(ray, out hit))
			{
				DrawLine(hit.point);
			}
		}

		// Example: the first target sets the vertex count to 2; this frame writes vertex 0 and
		// lineAmount becomes 1, and later frames move vertex 1 with the pointer. A second target
		// sets the count to 3 and pins vertex 1.
		if(drawLine)
		{
			lineAmount ++;
			drawLine = false;	
		}
	}
	
	void DrawLine(Vector3 pos)
	{
		Debug.Log(pos);
		
		if(lineAmount == 0 && lines.Count > 0)
		{
			LineRenderer lineRenderer = lines[0];
			lineRenderer.SetPosition(0, pos);
		}
		
		linePositions[lineAmount] = pos;
		
		if(lines.Count > 0 && lineAmount > 0)
		{
			LineRenderer lineRenderer = lines[lines.Count - 1];
			lineRenderer.SetPosition(lineAmount, pos);
		}
	}
}
