/*
 * Finds the chain of spline transforms leading from this node to a target node through a graph of
 * serialized links. TryGetSplineNodes runs a depth-first SearchChildren that checks direct links
 * first, then recurses into unvisited linked nodes, one depth per hop up to maxDepth. Each hop's
 * spline nodes are prepended, so the result runs from this node to the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class TransformNode : SelriRixBehavior
{
	[Serializable]
	public class NodeLink
	{
		public TransformNode m_linkNode;
		public Transform[] m_splineNodes;
	}

	public NodeLink[] m_linkNodes;
	public bool m_lockRotation = false;

	public bool LockRotation
	{
		get { return m_lockRotation; }
	}

	public void Select()
	{
	}
	
	public void Deselect()
	{
	}

	/// <summary>
	/// Returns false with nodes null when no path is found. With maxDepth 0 only direct links are
	/// checked.
	/// </summary>
	public bool TryGetSplineNodes(TransformNode linkNode, out Transform[] nodes, int maxDepth)
	{
		nodes = null;
		bool found = false; 
		List<Transform> nodeList = SearchChildren(linkNode, 0, maxDepth, null);
		if( nodeList != null )
		{
			found = true;
			nodes = nodeList.ToArray();
		}
		return found;
	}

	private List<Transform> SearchChildren(TransformNode linkNode, int currentDepth, int maxDepth, List<TransformNode> visitedNodes)
	{
		Logger.Log("searching children of " + linkNode);
		if( visitedNodes == null )
		{
			visitedNodes = new List<TransformNode>();
		}
		// Marking this node visited before recursing stops cycles from looping forever; unmarking it
		// once searched lets a shorter branch reach it again.
		visitedNodes.Add(this);
		List<Transform> foundList = null;
		bool found = false;
		if(m_linkNodes != null)
		{
			for (int i = 0; i < m_linkNodes.Length; i++) 
			{
				// The first matching link wins. Its array is copied into a new list, so later
				// prepending never alters the serialized m_splineNodes.
				if(m_linkNodes[i] != null && m_linkNodes[i].m_linkNode == linkNode)
				{
					found = true;
					foundList = new List<Transform>(m_linkNodes[i].m_splineNodes);
					break;
				}
			}
			
			// Only reached when no direct link matches, which makes a direct link always preferred
			// over a longer route.
			if( !found && currentDepth < maxDepth )
			{
				for (int i = 0; i < m_linkNodes.Length; i++)
				{
					if (m_linkNodes[i] != null && m_linkNodes[i].m_linkNode != null && !visitedNodes.Contains(m_linkNodes[i].m_linkNode))
					{
						foundList = m_linkNodes[i].m_linkNode.SearchChildren(linkNode, currentDepth + 1, maxDepth, visitedNodes);
						if(foundList != null)
						{	
							// E.g. A links to B with [a1, a2] and B links to C with [b1];
							// searching from A for C yields [a1, a2, b1].
							foundList.InsertRange(0, m_linkNodes[i].m_splineNodes);
							for (int j = 0; j < m_linkNodes[i].m_splineNodes.Length; j++) 
							{
								Logger.Log("found link " + m_linkNodes[i].m_splineNodes[j].name);
							}
							found = true;
							break;
						}
					}	
				}
			}
		}
		visitedNodes.Remove(this);
			
		return foundList;
	}
}
