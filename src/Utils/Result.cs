using System;

namespace Jaltazo.Utils;

/// <summary>
/// The outcome of a command: a success, or a failure that carries its error message.
/// </summary>
public class Result
{
    public string? Error { get; }

    public bool IsSuccess => Error is null;

    protected Result(string? error)
    {
        Error = error;
    }

    public static Result Ok() => new(null);

    public static Result Fail(string error) => new(error);

    /// <summary>
    /// Returns success when this result succeeded, otherwise what failure makes of the error.
    /// </summary>
    public T Match<T>(T success, Func<string, T> failure) => IsSuccess ? success : failure(Error!);

    public Result Success(Action action)
    {
        if (IsSuccess)
        {
            action();
        }
        return this;
    }

    public Result Failure(Action action) => Failure(_ => action());

    public Result Failure(Action<string> action)
    {
        if (!IsSuccess)
        {
            action(Error!);
        }
        return this;
    }
}

/// <summary>
/// The outcome of a look-up: the value found, or a failure.
/// </summary>
public class Result<T> : Result
{
    public T Value { get; }

    private Result(T value, string? error) : base(error)
    {
        Value = value;
    }

    public static Result<T> Ok(T value) => new(value, null);

    public static new Result<T> Fail(string error) => new(default!, error);

    public Result<T> Success(Action<T> action)
    {
        if (IsSuccess)
        {
            action(Value);
        }
        return this;
    }

    /// <summary>
    /// Runs the next command on the value; a failed look-up skips it and stays failed.
    /// </summary>
    public Result Success(Func<T, Result> next) => IsSuccess ? next(Value) : this;
}
