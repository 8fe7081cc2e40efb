using System;

namespace Pellefen.FLUtE.Engine.Exceptions
{
	/// <summary>
	/// This class defines the <see cref="Exception"/>
	/// thrown by calls to the FLUtE compiler etc.
	/// </summary>
	public class FLUtEException : Exception
	{
		/// <summary>
		/// Protected base constructor only accessible from engine.
		/// </summary>
		protected internal FLUtEException(){}
		
		/// <summary>
		/// Protected base constructor only accessible from engine.
		/// </summary>
		/// <param name="message">What happened.</param>
		protected internal FLUtEException(string message) : base(message) {}
		
		/// <summary>
		/// Protected base constructor only accessible from engine.
		/// </summary>
		/// <param name="message">What happened.</param>
		/// <param name="innerException">The cause of the exception.</param>
		protected internal FLUtEException(string message, Exception innerException) : base(message, innerException){}
	}
}
