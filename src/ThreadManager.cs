using System;
using System.Threading;

/// <summary>
/// Starts work (serialising or reading a save) on a worker thread; the caller's coroutine yields
/// on the returned task, which waits for it.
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
