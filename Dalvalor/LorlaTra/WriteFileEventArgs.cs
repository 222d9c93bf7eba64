/*
 * Declares the handler signature for write-file events: a sender plus WriteFileEventArgs.
 */
using System;
using System.IO;

namespace Dalvalor.LorlaTra
{
	public delegate void WriteFileEventHandler(object Sender, WriteFileEventArgs e);
}
