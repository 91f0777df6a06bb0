// Replacement of the Photon client library's fibers (ExitGames.Concurrency.Fibers), written for this project.
// Only what the game's scripts use: a fiber runs the actions queued on it, in order, on a thread of its own.
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace ExitGames.Concurrency.Fibers
{
	public interface IFiber
	{
		void Start();
		void Enqueue(Action action);
	}

	public class PoolFiber : IFiber
	{
		readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();

		public void Start()
		{
			Thread t = new Thread(Run);
			t.IsBackground = true;
			t.Start();
		}

		public void Enqueue(Action action)
		{
			queue.Add(action);
		}

		void Run()
		{
			foreach (Action a in queue.GetConsumingEnumerable())
			{
				try { a(); }
				catch (Exception e) { Console.WriteLine("PoolFiber: " + e); }
			}
		}
	}
}
