using System;

/// <summary>
/// What ContactService's delete/move/copy of the selected contacts of one folder returns to the
/// page script: the grid row indexes handled, whether the grid must reload, the new total.
/// </summary>
public class ResultMultiple
{
    public bool Success;
    public bool IsReload;
    public int TotalCount;
    public int[] Index;

    /// <summary>Puts the row indexes in ascending order.</summary>
    public void SortByIndex()
    {
        if (Index != null)
            Array.Sort(Index);
    }
}

/// <summary>One selected contact of a multi-folder operation: its grid row index and whether it was handled.</summary>
public class Result
{
    public int Index;
    public bool Success;
}

/// <summary>
/// What ContactService's operations on selected contacts from several folders (search results)
/// return: one Result per contact, whether the grid must reload, the new total.
/// </summary>
public class ResultMultipleDiffFolder
{
    public Result[] Result;
    public bool IsReload;
    public int TotalCount;

    public ResultMultipleDiffFolder(int count)
    {
        Result = new Result[count];
    }

    /// <summary>Puts the results in ascending order of their row index.</summary>
    public void SortByIndex()
    {
        Array.Sort(Result, (a, b) => (a == null ? 0 : a.Index).CompareTo(b == null ? 0 : b.Index));
    }
}
