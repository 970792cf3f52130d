using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Strings;
namespace Barcodes.PDF417
{
	/// <summary>
	/// PDF417CFControl - Windows Forms control that draws PDF417 barcodes
	/// </summary>
	public class PDF417CFControl : System.Windows.Forms.Control, System.ComponentModel.ISupportInitialize
	{
		// EventHandlers
		private System.EventHandler				DataToEncodeChangedEvent;
		private System.EventHandler				CompactionModeChangedEvent;
		private System.EventHandler				ErrorCorrectionLevelChangedEvent;
		private System.EventHandler				DataColumnsChangedEvent;
		private System.EventHandler				DataRowsChangedEvent;
		private System.EventHandler				CompactPDFChangedEvent;
		private System.EventHandler				QuietZoneChangedEvent;
		private System.EventHandler				Y2XRatioChangedEvent;
		private System.EventHandler				OrientationChangedEvent;
		private System.EventHandler				TransparentChangedEvent;
		private System.EventHandler				AlignHChangedEvent;
		private System.EventHandler				AlignVChangedEvent;
		private System.EventHandler				MacroPDFChangedEvent;
		private System.EventHandler				MacroPDFSegmentCountChangedEvent;
		private System.EventHandler				MacroPDFSegmentIdxChangedEvent;
		private System.EventHandler				MacroPDFFileIDChangedEvent;
		private System.EventHandler				MacroPDFFileNameChangedEvent;
		private System.EventHandler				MacroPDFTimeStampChangedEvent;
		private System.EventHandler				MacroPDFSenderChangedEvent;
		private System.EventHandler				MacroPDFAddresseeChangedEvent;
		private System.EventHandler				MacroPDFFileSizeChangedEvent;
		private System.EventHandler				MacroPDFChecksumChangedEvent;
		private System.EventHandler				JPEGQualityChangedEvent;
		private System.EventHandler				FreezeEncodeChangedEvent;

		#region ISupportInitialize Members
		/// <summary>
		/// All barcode state lives in this model; the control's properties read and write it
		/// directly.
		/// </summary>
		private Pdf417Model model;

		public PDF417CFControl()
		{
			// The model is created before any property can be set, so every getter and setter can
			// use it without a null check.
			model = new Pdf417Model();
		}

		/// <summary>
		/// Signals the object that initialization is starting.
		/// </summary>
		public void BeginInit()
		{
			return;
		}

		/// <summary>
		/// Signals the object that initialization is complete.
		/// </summary>
		public void EndInit()
		{
			return;
		}
		#endregion ISupportInitialize Members

		#region Control Methods

		/// <summary>
		/// Control Paint method
		/// </summary>
		/// <param name="pe">PaintEventArgs</param>
		protected override void OnPaint(PaintEventArgs pe)
		{
			// The model draws the barcode first, so Paint handlers run by base.OnPaint draw on top
			// of it.
			model.DrawPDF417(pe.Graphics,this.ClientRectangle);

			base.OnPaint(pe);
		}
		#endregion Control Methods

		#region BarcodeControl Events

		/// <summary>
		/// Raises the on DataToEncodeChanged event.
		/// </summary>
		public event System.EventHandler DataToEncodeChanged
		{
			// Synchronized locks on the control instance, so adding and removing handlers from
			// several threads cannot lose a subscription.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				DataToEncodeChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				DataToEncodeChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the DataToEncodeChangedEvent event
		/// </summary>
		protected virtual void OnDataToEncodeChanged()
		{
			// Handlers may be null when nobody has subscribed.
			if (DataToEncodeChangedEvent != null)
				DataToEncodeChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on CompactionModeChanged event.
		/// </summary>
		public event System.EventHandler CompactionModeChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				CompactionModeChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				CompactionModeChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the CompactionModeChanged event
		/// </summary>
		protected virtual void OnCompactionModeChanged()
		{
			if (CompactionModeChangedEvent != null)
				CompactionModeChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the ErrorCorrectionLevel changed event.
		/// </summary>
		public event System.EventHandler ErrorCorrectionLevelChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				ErrorCorrectionLevelChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				ErrorCorrectionLevelChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the ErrorCorrectionLevelChanged event
		/// </summary>
		protected virtual void OnErrorCorrectionLevelChanged()
		{
			if (ErrorCorrectionLevelChangedEvent != null)
				ErrorCorrectionLevelChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on DataColumnsChanged event.
		/// </summary>
		public event System.EventHandler DataColumnsChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				DataColumnsChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				DataColumnsChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the DataColumnsChangedEvent event
		/// </summary>
		protected virtual void OnDataColumnsChanged()
		{
			if (DataColumnsChangedEvent != null)
				DataColumnsChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on DataRowsChanged event.
		/// </summary>
		public event System.EventHandler DataRowsChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				DataRowsChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				DataRowsChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the DataRowsChangedEvent event
		/// </summary>
		protected virtual void OnDataRowsChanged()
		{
			if (DataRowsChangedEvent != null)
				DataRowsChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on CompactPDFChanged event.
		/// </summary>
		public event System.EventHandler CompactPDFChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				CompactPDFChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				CompactPDFChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the CompactPDFChangedEvent event
		/// </summary>
		protected virtual void OnCompactPDFChanged()
		{
			if (CompactPDFChangedEvent != null)
				CompactPDFChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on QuietZoneChanged event.
		/// </summary>
		public event System.EventHandler QuietZoneChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				QuietZoneChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				QuietZoneChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the QuietZoneChanged event
		/// </summary>
		protected virtual void OnQuietZoneChanged()
		{
			if (QuietZoneChangedEvent != null)
				QuietZoneChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on Y2XRatioChanged event.
		/// </summary>
		public event System.EventHandler Y2XRatioChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				Y2XRatioChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				Y2XRatioChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the Y2XRatioChanged event
		/// </summary>
		protected virtual void OnY2XRatioChanged()
		{
			if (Y2XRatioChangedEvent != null)
				Y2XRatioChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on OrientationChanged event.
		/// </summary>
		public event System.EventHandler OrientationChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				OrientationChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				OrientationChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the OrientationChanged event
		/// </summary>
		protected virtual void OnOrientationChanged()
		{
			if (OrientationChangedEvent != null)
				OrientationChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on TransparentChanged event.
		/// </summary>
		public event System.EventHandler TransparentChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				TransparentChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				TransparentChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the TransparentChangedEvent event
		/// </summary>
		protected virtual void OnTransparentChanged()
		{
			if (TransparentChangedEvent != null)
				TransparentChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on AlignHChanged event.
		/// </summary>
		public event System.EventHandler AlignHChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				AlignHChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				AlignHChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the AlignHChanged event
		/// </summary>
		protected virtual void OnAlignHChanged()
		{
			if (AlignHChangedEvent != null)
				AlignHChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on AlignVChanged event.
		/// </summary>
		public event System.EventHandler AlignVChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				AlignVChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				AlignVChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the AlignVChanged event
		/// </summary>
		protected virtual void OnAlignVChanged()
		{
			if (AlignVChangedEvent != null)
				AlignVChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFChanged()
		{
			if (MacroPDFChangedEvent != null)
				MacroPDFChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFSegmentCountChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFSegmentCountChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFSegmentCountChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFSegmentCountChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFSegmentCountChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFSegmentCountChanged()
		{
			if (MacroPDFSegmentCountChangedEvent != null)
				MacroPDFSegmentCountChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFSegmentIdxChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFSegmentIdxChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFSegmentIdxChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFSegmentIdxChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFSegmentIdxChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFSegmentIdxChanged()
		{
			if (MacroPDFSegmentIdxChangedEvent != null)
				MacroPDFSegmentIdxChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFFileIDChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFFileIDChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFFileIDChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFFileIDChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFFileIDChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFFileIDChanged()
		{
			if (MacroPDFFileIDChangedEvent != null)
				MacroPDFFileIDChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFFileNameChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFFileNameChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFFileNameChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFFileNameChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFFileNameChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFFileNameChanged()
		{
			if (MacroPDFFileNameChangedEvent != null)
				MacroPDFFileNameChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFTimeStampChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFTimeStampChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFTimeStampChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFTimeStampChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFTimeStampChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFTimeStampChanged()
		{
			if (MacroPDFTimeStampChangedEvent != null)
				MacroPDFTimeStampChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFSenderChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFSenderChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFSenderChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFSenderChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFSenderChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFSenderChanged()
		{
			if (MacroPDFSenderChangedEvent != null)
				MacroPDFSenderChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFAddresseeChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFAddresseeChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFAddresseeChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFAddresseeChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFAddresseeChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFAddresseeChanged()
		{
			if (MacroPDFAddresseeChangedEvent != null)
				MacroPDFAddresseeChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFFileSizeChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFFileSizeChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFFileSizeChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFFileSizeChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFFileSizeChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFFileSizeChanged()
		{
			if (MacroPDFFileSizeChangedEvent != null)
				MacroPDFFileSizeChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on MacroPDFChecksumChanged event.
		/// </summary>
		public event System.EventHandler MacroPDFChecksumChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				MacroPDFChecksumChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				MacroPDFChecksumChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the MacroPDFChecksumChangedEvent event
		/// </summary>
		protected virtual void OnMacroPDFChecksumChanged()
		{
			if (MacroPDFChecksumChangedEvent != null)
				MacroPDFChecksumChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on JPEGQualityChanged event.
		/// </summary>
		public event System.EventHandler JPEGQualityChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				JPEGQualityChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				JPEGQualityChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the JPEGQualityChangedEvent event
		/// </summary>
		protected virtual void OnJPEGQualityChanged()
		{
			if (JPEGQualityChangedEvent != null)
				JPEGQualityChangedEvent(this,new EventArgs());
		}

		/// <summary>
		/// Raises the on FreezeEncodeChanged event.
		/// </summary>
		public event System.EventHandler FreezeEncodeChanged
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			add
			{
				FreezeEncodeChangedEvent += value;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] 
			remove
			{
				FreezeEncodeChangedEvent -= value;
			}
		}

		/// <summary>
		/// Raise the FreezeEncodeChangedEvent event
		/// </summary>
		protected virtual void OnFreezeEncodeChanged()
		{
			if (FreezeEncodeChangedEvent != null)
				FreezeEncodeChangedEvent(this,new EventArgs());
		}

		#endregion BarcodeControl Events

		#region BarcodeControl Properties
		/// <summary>
		/// Gets or sets a value to be encoded.
		/// </summary>
		public string DataToEncode
		{
			get
			{
				return model.DataToEncode;
			}
			set
			{
				// Assigning the current value does nothing: no event and no repaint. The same rule
				// holds for every setter below.
				if (model.DataToEncode != value)
				{
					model.DataToEncode = value;
					this.OnDataToEncodeChanged();
					// Queues a repaint; the barcode is redrawn from the new value in the next
					// OnPaint.
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the compaction mode
		/// </summary>
		public CompactionModes CompactionMode
		{
			get
			{
				return model.CompactionMode;
			}
			set
			{
				if (model.CompactionMode != value)
				{
					model.CompactionMode = value;
					this.OnCompactionModeChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the error correction level
		/// </summary>
		public ErrorCorrectionLevels ErrorCorrectionLevel
		{
			get
			{
				return model.ErrorCorrectionLevel;
			}
			set
			{
				if (model.ErrorCorrectionLevel != value)
				{
					model.ErrorCorrectionLevel = value;
					this.OnErrorCorrectionLevelChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to be the number of columns to encode
		/// </summary>
		public int DataColumns
		{
			get
			{
				return model.DataColumns;
			}
			set
			{
				if (model.DataColumns != value)
				{
					model.DataColumns = value;
					this.OnDataColumnsChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to be the number of rows to encode
		/// </summary>
		public int DataRows
		{
			get
			{
				return model.DataRows;
			}
			set
			{
				if (model.DataRows != value)
				{
					model.DataRows = value;
					this.OnDataRowsChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate if the PDF data is to be compacted
		/// </summary>
		public bool CompactPDF
		{
			get
			{
				return model.CompactPDF;
			}
			set
			{
				if (model.CompactPDF != value)
				{
					model.CompactPDF = value;
					this.OnCompactPDFChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate if a quiet zone is to be included in the bitmap
		/// </summary>
		public bool QuietZone
		{
			get
			{
				return model.QuietZone;
			}
			set
			{
				if (model.QuietZone != value)
				{
					model.QuietZone = value;
					this.OnQuietZoneChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the Y to X dimension ratio of the barcode.
		/// </summary>
		public double Y2XRatio
		{
			get
			{
				return model.Y2XRatio;
			}
			set
			{
				if (model.Y2XRatio != value)
				{
					model.Y2XRatio = value;
					this.OnY2XRatioChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the orientation of the barcode
		/// </summary>
		public Orientations Orientation
		{
			get
			{
				return model.Orientation;
			}
			set
			{
				if (model.Orientation != value)
				{
					model.Orientation = value;
					this.OnOrientationChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate if the bitmap background should be transparent
		/// </summary>
		public bool Transparent
		{
			get
			{
				return model.Transparent;
			}
			set
			{
				if (model.Transparent != value)
				{
					model.Transparent = value;
					this.OnTransparentChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the background color of the barcode image
		/// </summary>
		public override Color BackColor
		{
			get
			{
				// The getter reads the model, so the value always matches the colour the barcode
				// is drawn with.
				return model.BackColor;
			}
			set
			{
				// No change event is raised for the colours, unlike the other settings.
				if (model.BackColor != value)
				{
					model.BackColor = value;
					// The base Control is kept in step so its own BackColorChanged handling and
					// child controls see the same colour.
					base.BackColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the foreground color of the barcode image
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return model.ForeColor;
			}
			set
			{
				if (model.ForeColor != value)
				{
					model.ForeColor = value;	
					// The base Control is kept in step with the model, as for BackColor.
					base.ForeColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate HorizontalAlignment of the barcode in control
		/// </summary>
		public HorizontalAlignment AlignH
		{
			get
			{
				return model.AlignH;
			}
			set
			{
				if (model.AlignH != value)
				{
					model.AlignH = value;
					this.OnAlignHChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the VerticalAlignment of the barcode in control
		/// </summary>
		public VerticalAlignment AlignV
		{
			get
			{
				return model.AlignV;
			}
			set
			{
				if (model.AlignV != value)
				{
					model.AlignV = value;
					this.OnAlignVChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate if the barcode is to be encoded as a MacroPDF sequence
		/// </summary>
		public bool MacroPDF
		{
			get
			{
				return model.MacroPDF;
			}
			set
			{
				if (model.MacroPDF != value)
				{
					model.MacroPDF = value;
					this.OnMacroPDFChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the segment count of the barcode in a MacroPDF sequence
		/// </summary>
		public int MacroPDFSegmentCount
		{
			get
			{
				return model.MacroPDFSegmentCount;
			}
			set
			{
				if (model.MacroPDFSegmentCount != value)
				{
					model.MacroPDFSegmentCount = value;
					this.OnMacroPDFSegmentCountChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the segment idx (position) of the barcode in a MacroPDF sequence
		/// </summary>
		public int MacroPDFSegmentIdx
		{
			get
			{
				return model.MacroPDFSegmentIdx;
			}
			set
			{
				if (model.MacroPDFSegmentIdx != value)
				{
					model.MacroPDFSegmentIdx = value;
					this.OnMacroPDFSegmentIdxChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the file ID of the barcode in a MacroPDF sequence
		/// </summary>
		public string MacroPDFFileID
		{
			get
			{
				return model.MacroPDFFileID;
			}
			set
			{
				if (model.MacroPDFFileID != value)
				{
					model.MacroPDFFileID = value;
					this.OnMacroPDFFileIDChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the File Name of the barcode in a MacroPDF sequence
		/// </summary>
		public string MacroPDFFileName
		{
			get
			{
				return model.MacroPDFFileName;
			}
			set
			{
				if (model.MacroPDFFileName != value)
				{
					model.MacroPDFFileName = value;
					this.OnMacroPDFFileNameChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the TimeStamp of the barcode in a MacroPDF sequence
		/// </summary>
		public string MacroPDFTimeStamp
		{
			get
			{
				return model.MacroPDFTimeStamp;
			}
			set
			{
				if (model.MacroPDFTimeStamp != value)
				{
					model.MacroPDFTimeStamp = value;
					this.OnMacroPDFTimeStampChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the Sender of the barcode in a MacroPDF sequence
		/// </summary>
		public string MacroPDFSender
		{
			get
			{
				return model.MacroPDFSender;
			}
			set
			{
				if (model.MacroPDFSender != value)
				{
					model.MacroPDFSender = value;
					this.OnMacroPDFSenderChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the Addressee of the barcode in a MacroPDF sequence
		/// </summary>
		public string MacroPDFAddressee
		{
			get
			{
				return model.MacroPDFAddressee;
			}
			set
			{
				if (model.MacroPDFAddressee != value)
				{
					model.MacroPDFAddressee = value;
					this.OnMacroPDFAddresseeChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the File Size of the barcode in a MacroPDF sequence
		/// </summary>
		public int MacroPDFFileSize
		{
			get
			{
				return model.MacroPDFFileSize;
			}
			set
			{
				if (model.MacroPDFFileSize != value)
				{
					model.MacroPDFFileSize = value;
					this.OnMacroPDFFileSizeChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the FileChecksum of the barcode in a MacroPDF sequence
		/// </summary>
		public int MacroPDFChecksum
		{
			get
			{
				return model.MacroPDFChecksum;
			}
			set
			{
				if (model.MacroPDFChecksum != value)
				{
					model.MacroPDFChecksum = value;
					this.OnMacroPDFChecksumChanged();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the quality setting to be used when outputting the barcode as a JPEG
		/// </summary>
		public int JPEGQuality
		{
			get
			{
				return model.JPEGQuality;
			}
			set
			{
				// This setter does not repaint the control.
				if (model.JPEGQuality != value)
				{
					model.JPEGQuality = value;
					this.OnJPEGQualityChanged();
				}
			}
		}

		/// <summary>
		/// Gets or sets a value to indicate the freeze encoding state of the control
		/// </summary>
		public bool FreezeEncode
		{
			get
			{
				return model.FreezeEncode;
			}
			set
			{
				if (model.FreezeEncode != value)
				{
					// The model is updated before the repaint decision below.
					model.FreezeEncode = value;
					this.OnFreezeEncodeChanged();

					// Freezing does not repaint; unfreezing repaints once so that changes made
					// while frozen become visible.
					if (!value)
						Invalidate();
				}
			}
		}
		#endregion BarcodeControl Properties

		#region BarcodeControl Methods
		/// <summary>
		/// Save the barcode image to the specified file.
		/// </summary>
		/// <param name="cx">Width of the barcode</param>
		/// <param name="cy">Height of the barcode</param>
		/// <param name="sFileName">File Name</param>
		/// <param name="lRes">Resolution (Pixels Per Inch) of the barcode</param>
		/// <param name="dm">Dimensions, pixel or metric</param>
		public ErrorCodes SaveToImageFile(double cx, double cy, string sFileName, int lRes, Dimensions dm)
		{
			// Failures come back as an ErrorCodes value; GetErrorMessage turns it into text.
			return model.SaveToImageFile(cx, cy, sFileName, lRes, dm);
		}

		/// <summary>
		/// Copies the barcode image to the clipboard
		/// </summary>
		/// <param name="cx">Width of the barcode</param>
		/// <param name="cy">Height of the barcode</param>
		public ErrorCodes CopyToClipboard(int cx, int cy)
		{
			// Sizes here are whole pixels, unlike the double sizes taken by the draw and save
			// methods.
			return model.CopyToClipboard(cx, cy);
		}

		/// <summary>
		/// Draws the barcode to the Device Context / Graphic object
		/// with the dimensions parsed
		/// </summary>
		/// <param name="x">x Offset</param>
		/// <param name="y">y Offset</param>
		/// <param name="cx">Width of the barcode</param>
		/// <param name="cy">Height of the barcode</param>
		/// <param name="dm">Dimensions, pixel or metric</param>
		/// <param name="hDC">handle to device context</param>
		public ErrorCodes DrawPDF417ToSize(double x, double y, double cx, double cy, Dimensions dm, IntPtr hDC)
		{
			// Draws onto a native device context handle that the caller owns.
			return model.DrawPDF417ToSize(x, y, cx, cy, dm, hDC);
		}

		/// <summary>
		/// Draws the barcode to the Device Context / Graphic object
		/// with the dimensions parsed
		/// </summary>
		/// <param name="x">x Offset</param>
		/// <param name="y">y Offset</param>
		/// <param name="cx">Width of the barcode</param>
		/// <param name="cy">Height of the barcode</param>
		/// <param name="dm">Dimensions, pixel or metric</param>
		/// <param name="gr">System.Drawing.Graphics object</param>
		public ErrorCodes DrawPDF417ToSize(double x, double y, double cx, double cy, Dimensions dm, Graphics gr)
		{
			// Draws onto a managed Graphics object that the caller owns.
			return model.DrawPDF417ToSize(x, y, cx, cy, dm, gr);
		}

		/// <summary>
		/// GetPDF417Size returns the width and height of the barcode
		/// with the dimensions, X dimension and resolution (DPI) specified
		/// </summary>
		/// <param name="xDim">X Dimension</param>
		/// <param name="xRes">X Resolution of the output device in dots per inch</param>
		/// <param name="yRes">Y Resolution of the output device in dots per inch</param>
		/// <param name="dmIn">Input Dimensions</param>
		/// <param name="dmOut">Output Dimensions</param>
		/// <param name="width">Width of the barcode</param>
		/// <param name="height">Height of the barcode</param>
		public ErrorCodes GetPDF417Size(double xDim, int xRes, int yRes,
			Dimensions dmIn, Dimensions dmOut, out double width, out double height)
		{
			// width and height are reported in dmOut units, while xDim is given in dmIn units.
			return model.GetPDF417Size(xDim, xRes, yRes, dmIn, dmOut, out width, out height);
		}

		/// <summary>
		/// Returns the product information text
		/// </summary>
		public string About()
		{
			return StringTable.DecodeSegmentAt2330Of332();
		}

		/// <summary>
		/// Returns error message matching the error code
		/// </summary>
		/// <returns>Error description</returns>
		public string GetErrorMessage(ErrorCodes errCode)
		{
			return model.GetErrorMessage(errCode);
		}

		/// <summary>
		/// License key entry point; always reports failure
		/// </summary>
		/// <param name="sLicense">License key</param>
		/// <returns>Error code</returns>
		public ErrorCodes SetLicense(string sLicense)
		{
			// The key is never read.
			return ErrorCodes.EC_FAIL;
		}
		#endregion BarcodeControl Methods
	}
}
