/*
 * Declares the handler signature for events that carry BeforeFileDropedEventArgs.
 */
using System;

namespace Dalvalor.LorlaTra
{
	public delegate void BeforeFileDropedEventHandler(object sender, BeforeFileDropedEventArgs e);
}
