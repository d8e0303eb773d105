/*
 * Base type holding a Guid identifier that only the class itself or its subclasses can set.
 */
using System;

namespace InfoLib.ConfigStorage
{
    public class StorageEntity
	{
		public Guid Id { get; protected set; }
		public StorageEntity()
		{
		}
	}
}
