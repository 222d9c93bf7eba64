/*
 * Declares the handler signature for read-file events: a sender plus ReadFileEventArgs.
 */
using System;
using System.IO;

namespace Dalvalor.LorlaTra
{
	public delegate void ReadFileEventHandler(object Sender, ReadFileEventArgs e);
}
