/*
 * Completion holder for an asynchronous request. ResultCallback or Cancel sets the error and marks
 * the request finished. Error and Result assert that it has finished before they are read.
 */
using UnityEngine;

public class RequestResponse : IYieldInstruction
{
	#region MEMBER VARS
	
	private bool mFinished = false;
	private string mError;
	private object mResult;

	#endregion // MEMBER VARS

	#region METHODS
	
	public void Cancel()
	{
		// Cancel leaves any stored result in place.
		mError = "Manually aborted";
		mFinished = true;		
	}

	#endregion // METHODS

	#region PROPERTIES

	public bool IsFinished
	{
		get { return mFinished; }
	}

	public string Error
	{
		get
		{
			Util.AssertTrue(mFinished, "Do not use Error field before IsFinished is set to true");
			return mError;
		}
	}

	public object Result
	{
		get
		{
			Util.AssertTrue(mFinished, "Do not use Error field before IsFinished is set to true");
			Util.AssertTrue(mError == null || (mError != null && mResult == null), "Invalid state: returned error and result is not null");
			return mResult;
		}
	}

	#endregion // PROPERTIES

	#region HELPER METHODS

	/// <summary>
	/// A result is stored only when error is null. After an error, Result keeps whatever it held
	/// before, which is null unless an earlier successful callback set it.
	/// </summary>
	public void ResultCallback(string error, object result)
	{
		mError = error;
		if (error == null)
			mResult = result;
		mFinished = true;
	}

	#endregion // HELPER METHODS
}
