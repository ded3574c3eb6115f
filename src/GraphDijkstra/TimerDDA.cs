/*
 * Moves a point along a node path one segment at a time with the DDA line algorithm, one step per
 * tick. The constructor starts at path[0], so path needs two or more nodes. animate advances the
 * point, switches to the next segment when the current one is done and records each segment's
 * start node in PassedNodes. It stops the timer once the rounded point reaches the last node.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace BP_Selroro.GraphDijkstra
{
	class TimerDDA: System.Windows.Forms.Timer, ITimerDDA
	{
		private int xa;
		private int xb;
		private int ya;
		private int yb;
		private int steps;
		private float xIncrement;
		private float yIncrement;
		private float x;
		private float y;
		private float step=0f;

		private ArrayList path;
		private int currentNode;
		private ArrayList passedNodes;
		private int aX;
		private int aY;

		public TimerDDA(ArrayList path)
		{
			passedNodes=new ArrayList();
			this.path=path;
			currentNode=0;
			init();
		}
		private void init()
		{
			passedNodes.Add(path[currentNode]);
			step=0;
			xa=((INode)path[currentNode]).getCoords().X;
			ya=((INode)path[currentNode]).getCoords().Y;
			xb=((INode)path[currentNode+1]).getCoords().X;
			yb=((INode)path[currentNode+1]).getCoords().Y;
			int dx=xb-xa;
			int dy=yb-ya;

			x=xa;
			y=ya;
			// Steps follow the longer axis, so each tick moves at most one pixel on either axis:
			// (0,0) to (10,4) gives 10 steps of 1 and 0.4.
			if (Math.Abs(dx)>Math.Abs(dy)) steps=Math.Abs(dx);
			else steps=Math.Abs(dy);
			xIncrement=dx/(float)steps;
			yIncrement=dy/(float)steps;
		}
		public bool animate()
		{
			if (step==steps)
			{
				currentNode++;
				if (currentNode+1<path.Count)
					init();
			}

			if (aX==((INode)path[path.Count-1]).getCoords().X && aY==((INode)path[path.Count-1]).getCoords().Y)
			{
				Enabled=false;
				return false;
			}else{
				if (step<steps)
				{
					step=step+1;
					x=x+xIncrement;
					y=y+yIncrement;
					aX=(int)(x+0.5);
					aY=(int)(y+0.5);
					return true;
				}
				return false;
			}
		}
		public ArrayList PassedNodes
		{
			get{
				return passedNodes;
			}
		}
		public int AX
		{
			get{
				return aX;
			}
		}
		public int AY
		{
			get{
				return aY;
			}
		}
	}
}
