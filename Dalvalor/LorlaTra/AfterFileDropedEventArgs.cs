/*
 * Declares the handler signature for events that carry AfterFileDropedEventArgs.
 */
using System;

namespace Dalvalor.LorlaTra
{
	public delegate void AfterFileDropedEventHandler(object sender, AfterFileDropedEventArgs e);
}
