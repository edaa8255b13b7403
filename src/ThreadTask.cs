using System;
using System.Threading;
using UnityEngine;

/// <summary>
/// Work running on a worker thread. A coroutine yields on WaitForCompletion() and reads Result
/// once it is done; an exception thrown by the work is thrown again from Result.
/// </summary>
public class ThreadTask<T> : CustomYieldInstruction
{
    private readonly Func<T> work;
    private T result;
    private Exception error;
    private volatile bool done;

    public ThreadTask(Func<T> _work)
    {
        work = _work;
        done = false;
    }

    public bool IsDone
    {
        get { return done; }
    }

    /// <summary>
    /// Waits for the worker: frames are not bound to the clock, so a coroutine that went on
    /// without the result would let a player's input land on a screen still loading.
    /// </summary>
    public override bool keepWaiting
    {
        get
        {
            SpinWait.SpinUntil(() => done);
            return false;
        }
    }

    public T Result
    {
        get
        {
            if (error != null)
                throw new InvalidOperationException("The threaded task failed.", error);
            return result;
        }
    }

    public CustomYieldInstruction WaitForCompletion()
    {
        return this;
    }

    /// <summary>
    /// Runs the work; called on the worker thread.
    /// </summary>
    public void Run()
    {
        try
        {
            result = work();
        }
        catch (Exception e)
        {
            error = e;
        }
        done = true;
    }
}
