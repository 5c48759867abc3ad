/*
 * Runs queued delegates one at a time on a dedicated background thread that starts in the
 * constructor. Call enqueues a delegate, and each pass of the loop dequeues at most one and runs
 * it with exceptions swallowed. After running a delegate the loop signals endMethodEvent, then
 * sleeps sleepingTime ms on every pass. Every onIdleCounter passes it raises OnIdle if anyone is
 * subscribed. Release sets stopEvent and joins the thread, and because the loop checks stopEvent
 * once per pass, delegates still queued are dropped.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Threading;
using System.Runtime.CompilerServices;
using System.IO;

namespace NetDriverObjects
{
	public class ThreadWork : IDisposable
	{
		Queue<ThreadStart> methods = new Queue<ThreadStart>();
		 AutoResetEvent stopEvent = new AutoResetEvent(false);
		AutoResetEvent endMethodEvent = new AutoResetEvent(false);
		public delegate void OnIdleHandler();
		private OnIdleHandler	onIdle = null;
		Thread thread = null;
		/// <summary>
		/// Defaults are a 10 ms pause per pass and OnIdle raised on every pass.
		/// </summary>
		int sleepingTime = 10;
		int onIdleCounter = 1;

		public ThreadWork(string ThreadName)
		{
			Begin(ThreadName);
		}

		public ThreadWork(int sleepingTime, int onIdleCounter, string ThreadName)
		{		
			this.sleepingTime = sleepingTime;
			this.onIdleCounter = onIdleCounter;
			Begin(ThreadName);
		}

		protected void Begin(string ThreadName)
		{
			thread = new Thread(new ThreadStart(Run));
			thread.Name = ThreadName;
			thread.IsBackground = true;
			thread.Start();
		}

		public void Release()
		{
			stopEvent.Set();
			// A method run by this thread may release it (NetDriver's send fails and closes the
			// driver): the thread then stops by itself after the method and must not join itself.
			if (thread != null && thread != Thread.CurrentThread)
			{
				thread.Join();
			}
			// thread is cleared even when Release runs on the worker itself, so a later Dispose
			// does not release again.
			thread = null;
		}

		/// <summary>
		/// The loop sleeps even after running a method, so draining n queued items takes at least n
		/// times sleepingTime.
		/// </summary>
		private ThreadStart GetAndExecuteMethod()
		{
			ThreadStart method = null;
			lock (((ICollection)methods).SyncRoot)
			{
				if (methods.Count > 0) method = methods.Dequeue();
				else method = null;
			}
			if (method != null)
			{
				try
				{
					method.Invoke();
				}
				catch (Exception) { }
				// Signal follows even a method that threw, so Wait sees completion either way.
				Signal();
			}
			Thread.Sleep(sleepingTime);
			return method;
		}

		private void Run()
		{
			int onidleCounter = 0;
			while (true)
			{
				// The stop check comes before each pass, so a running method finishes but the ones
				// queued after it never run.
				if (stopEvent.WaitOne(0, true)) return;
				GetAndExecuteMethod();
				onidleCounter++;
				if (onIdle != null)
					if (onidleCounter >= onIdleCounter)
					{
						onIdle.Invoke();
						onidleCounter = 0;
					}
							}
		}
		public void Call(ThreadStart method)
		{
			lock (((ICollection)methods).SyncRoot)
			{
				methods.Enqueue(method);
			}
		}

		protected void Signal()
		{
			endMethodEvent.Set();
		}

		/// <summary>
		/// Polls every 5 ms. Example: with timeout 20 it checks at i = 0, 5, 10, 15, 20 and 25,
		/// then gives up after about 25 ms. The AutoResetEvent keeps a signal from an earlier
		/// method nobody waited for, which makes Wait return true at once.
		/// </summary>
		protected bool Wait(int timeout)
		{
			int i = 0;
			while (true)
			{
				if (endMethodEvent.WaitOne(0, true)) return true;
				if (i > timeout) return false;
				Thread.Sleep(5);
				i += 5;
			}
		}

		/// <summary>
		/// Appends the name padded to 25 characters plus the managed thread id by reading the whole
		/// file and rewriting it; names of 25 or more characters get no padding. It reads the
		/// thread field, so it needs Begin to have run.
		/// </summary>
		private void SaveStartingThread(String threadName)
		{
			lock (this)
			{
				if (File.Exists(Environment.CurrentDirectory + "\\threadsStarted.txt"))
				{
					StreamReader sr = new StreamReader(Environment.CurrentDirectory + "\\threadsStarted.txt", Encoding.Default);
					String tracing = sr.ReadToEnd();
					tracing += threadName;
					for (int i = 0; i < 25 - threadName.Length; i++)
						tracing += " ";
					tracing += "ThreadID: " + thread.ManagedThreadId.ToString() + "\r\n";
					sr.Close();
					StreamWriter sw = new StreamWriter(Environment.CurrentDirectory + "\\threadsStarted.txt", false, Encoding.Default);
					sw.Write(tracing);
					sw.Close();
				}
				else
				{
					StreamWriter sw1 = new StreamWriter(Environment.CurrentDirectory + "\\threadsStarted.txt", false, Encoding.Default);
					String spacing = "";
					for (int i = 0; i < 25 - threadName.Length; i++)
						spacing += " ";
					sw1.WriteLine(threadName + spacing + "ThreadID: " + thread.ManagedThreadId.ToString());
					sw1.Close();
				}
			}
		}

		/// <summary>
		/// Uses the same format as SaveStartingThread but writes threadsClosed.txt, and it also
		/// reads thread, which Release sets to null.
		/// </summary>
		private void SaveClosingThread(String closingThreadName)
		{
			lock (this)
			{
				if (File.Exists(Environment.CurrentDirectory + "\\threadsClosed.txt"))
				{
					StreamReader sr = new StreamReader(Environment.CurrentDirectory + "\\threadsClosed.txt", Encoding.Default);
					String tracing = sr.ReadToEnd();
					tracing += closingThreadName;
					for (int i = 0; i < 25 - closingThreadName.Length; i++)
						tracing += " ";
					sr.Close();
					StreamWriter sw = new StreamWriter(Environment.CurrentDirectory + "\\threadsClosed.txt", false, Encoding.Default);
					sw.Write(tracing + "ThreadID: " + thread.ManagedThreadId.ToString() + "\r\n");
					sw.Close();
				}
				else
				{
					StreamWriter sw1 = new StreamWriter(Environment.CurrentDirectory + "\\threadsClosed.txt", false, Encoding.Default);
					String spacing = "";
					for (int i = 0; i < 25 - closingThreadName.Length; i++)
						spacing += " ";
					sw1.Write(closingThreadName + spacing + "ThreadID: " + thread.ManagedThreadId.ToString() + "\r\n");
					sw1.Close();
				}
			}
		}



		public event OnIdleHandler OnIdle
		{
			// Synchronized accessors lock the instance, the same monitor taken by lock(this) in
			// the Save methods.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				onIdle += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				onIdle -= value;
			}
		}


		/// <summary>
		/// Release is skipped once thread is null, so a second Dispose does nothing.
		/// </summary>
		public void Dispose()
		{
			if (thread != null) Release();
		}
	}
}
