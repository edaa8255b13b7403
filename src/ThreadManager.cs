using System;
using System.Threading;

/// <summary>
/// Starts work (serialising or reading a save) on a worker thread so that a frame does not wait
/// for it; the caller's coroutine yields on the returned task.
/// </summary>
public static class ThreadManager
{
    public static ThreadTask<T> StartTask<T>(Func<T> _work)
    {
        ThreadTask<T> task = new ThreadTask<T>(_work);
        Thread thread = new Thread(task.Run);
        thread.IsBackground = true;
        thread.Start();
        return task;
    }
}
