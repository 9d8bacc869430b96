using System;

namespace Exceptions
{
    /// <summary>
    /// Input is invalid or does not match the required input.
    /// </summary>
    class InvalidInputException : Exception
    {
        public InvalidInputException()
        {
        }
    } 

	/// <summary>
	/// Carries no message or inner exception, so the type alone tells the caller what went wrong.
	/// </summary>
	class ValueDoesntExistException : Exception
	{
		public ValueDoesntExistException()
		{
		}
	}

	/// <summary>
	/// Exception to be thrown when a specific key does not exist in
	/// the application settings.
	/// </summary>
	class KeyDoesntExistException : Exception
	{
		public KeyDoesntExistException()
		{
		}
	}

}
