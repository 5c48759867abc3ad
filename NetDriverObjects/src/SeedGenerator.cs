/*
 * Static seed sources behind one shared lock: a rising counter, a random int in [0, 65535) and a
 * new Guid.
 */
using System;

namespace NetDriverObjects
{
	public class SeedGenerator
	{
		static object locker = new object();
		static ulong progressiveSeed = 0;
		public static ulong ProgressiveSeed
		{
			get
			{
				lock (locker)
				{
					progressiveSeed++;
					// Zero is skipped on wrap-around, so the counter never returns 0.
					if (progressiveSeed == 0) progressiveSeed++;
					return progressiveSeed;
				}
			}
		}
		public static int RandomSeed
		{
			get
			{
				lock (locker)
				{
					Random random = new Random();
					return random.Next(0, 65535);
				}
			}
		}
		public static Guid GuidSeed
		{
			get
			{
				lock (locker)
				{
					return Guid.NewGuid();
				}
			}
		}

	}
}
