// Stand-in for the vendor's shared assembly: the base of every sub-object, its change
// notification, and the localized designer attributes.
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared
{
	/// <summary>
	/// Base of the sub-objects: a Tag, and a change notification that parents hook.
	/// </summary>
	[Serializable]
	public abstract class SubObjectBase
	{
		private object tag;

		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;

		/// <summary>
		/// Raised when a property of this object, or of a hooked child, changes.
		/// </summary>
		[field: NonSerialized]
		public event SubObjectPropChangeEventHandler SubObjectPropChanged;

		/// <summary>
		/// Gets or sets an object of the caller's.
		/// </summary>
		public object Tag
		{
			get { return this.tag; }
			set { this.tag = value; }
		}

		/// <summary>
		/// Raises SubObjectPropChanged for the property.
		/// </summary>
		public void NotifyPropChange( Enum propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Raises SubObjectPropChanged for the property, with the change that caused it.
		/// </summary>
		public void NotifyPropChange( Enum propId, PropChangeInfo trigger )
		{
			if ( this.SubObjectPropChanged != null )
				this.SubObjectPropChanged( new PropChangeInfo( this, propId, trigger ) );
		}

		/// <summary>
		/// A handler that re-raises a child's change from this object.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
					this.subObjectPropChangeHandler = delegate( PropChangeInfo propChange ) { this.NotifyPropChange( propChange.PropId, propChange ); };

				return this.subObjectPropChangeHandler;
			}
		}

		/// <summary>
		/// Returns true while the object holds state to serialize.
		/// </summary>
		public virtual bool ShouldSerialize()
		{
			return this.tag != null;
		}

		/// <summary>
		/// Clears the object's state.
		/// </summary>
		public virtual void Reset()
		{
			this.tag = null;
		}

		/// <summary>
		/// Restores the Tag from a serialization entry.
		/// </summary>
		protected void DeserializeTag( SerializationEntry entry )
		{
			this.tag = entry.Value;
		}

		/// <summary>
		/// Writes the Tag as "Tag" when it can be serialized.
		/// </summary>
		protected void SerializeTag( SerializationInfo info )
		{
			if ( this.tag != null && this.tag.GetType().IsSerializable )
				info.AddValue( "Tag", this.tag );
		}
	}

	/// <summary>
	/// Handles a sub-object's property change.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );

	/// <summary>
	/// Says which object changed which property, and the change that caused it.
	/// </summary>
	public class PropChangeInfo
	{
		private object source;
		private Enum propId;
		private PropChangeInfo trigger;

		/// <summary>
		/// Creates the change information.
		/// </summary>
		public PropChangeInfo( object source, Enum propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		/// <summary>
		/// The object that raised the change.
		/// </summary>
		public object Source { get { return this.source; } }

		/// <summary>
		/// The property that changed.
		/// </summary>
		public Enum PropId { get { return this.propId; } }

		/// <summary>
		/// The change that caused this one, or null.
		/// </summary>
		public PropChangeInfo Trigger { get { return this.trigger; } }
	}

	/// <summary>
	/// A designer category given by a resource key.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public class LocalizedCategoryAttribute : CategoryAttribute
	{
		/// <summary>
		/// Creates the attribute with the key.
		/// </summary>
		public LocalizedCategoryAttribute( string key ) : base( key )
		{
		}
	}

	/// <summary>
	/// A designer description given by a resource key.
	/// </summary>
	[AttributeUsage( AttributeTargets.All )]
	public class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		/// <summary>
		/// Creates the attribute with the key.
		/// </summary>
		public LocalizedDescriptionAttribute( string key ) : base( key )
		{
		}
	}
}
