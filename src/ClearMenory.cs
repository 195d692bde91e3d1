using System;

namespace ImageStitcher
{
    /// <summary>
    /// Frees what a stitch leaves behind.
    /// </summary>
    public static class ClearMenory
    {
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
