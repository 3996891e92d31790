/*
 * Edits a 4x4 transform matrix through translation, scale, Euler-angle and pivot properties, each
 * routed to a public Set method. Every Set method first checks for a change, then builds a new
 * MatrixValues from Matrix.Clone() and the current RotationAnchor, edits that instance and assigns
 * it to Values. The Values setter swaps the instance in and, unless BeginInit or DisableNotify is
 * in effect, raises MatrixChanged plus a specific event for each derived value that differs
 * between old and new. Reported translations exclude the offset that rotating about RotationAnchor
 * adds to the matrix's translation column.
 */
using System;
using System.ComponentModel;

namespace melveLia.Math3D {

	public class Matrix4ModifierComponent : Component, ISupportInitialize {

		#region Constants
		/// <summary>
		/// Used by EulerAnglesDeg: radians times RadDeg give degrees, degrees times DegRad give
		/// radians.
		/// </summary>
		const float RadDeg = (float)(57.295779513082320876798154814105);
		const float DegRad = (float)(0.01745329251994329576923690768489);
		#endregion

		#region Private Members

		/// <summary>
		/// A counter, so nested DisableNotify/EnableNotify pairs keep events suppressed until the
		/// outermost EnableNotify; any nonzero value suppresses.
		/// </summary>
		private int DisableNotifyCount = 0;
		/// <summary>
		/// Like the counter, this only suppresses events: values still change, and nothing is
		/// raised afterwards to catch up.
		/// </summary>
		private bool Initializing = false;

		#endregion Private Members

		#region Public Constructor, Component Guide

		public Matrix4ModifierComponent() {
			InitializeComponent();
			Init();
		}

		public Matrix4ModifierComponent(System.ComponentModel.IContainer container) {
			// Adding to the container lets the container's disposal dispose this component too.
			container.Add(this);
			InitializeComponent();
			Init();
		}

		private void Init() {
			// Writes the field directly, not through Values, so construction raises no events;
			// identity rotation with an origin anchor gives a zero rotation translation.
			mValues = new MatrixValues(Matrix4.Identity, Point3D.Origin);
		}

		public void BeginInit() {
			Initializing = true;
		}

		public void EndInit() {
			Initializing = false;
		}

		#endregion Public Constructor, Component Guide

		#region Component Events

		public event EventHandler MatrixChanged;
		public event EventHandler Translation3DChanged;
		public event EventHandler Translation2DChanged;
		public event EventHandler EulerAnglesChanged;
		public event EventHandler EulerAnglesDegChanged;

		public virtual void OnEulerAnglesDegChanged(EventArgs e) {
			if (EulerAnglesDegChanged != null)
				EulerAnglesDegChanged(this, e);
		}

		public virtual void OnEulerAnglesChanged(EventArgs e) {
			if (EulerAnglesChanged != null)
				EulerAnglesChanged(this, e);
		}

		public virtual void OnTranslation2DChanged(EventArgs e) {
			if (Translation2DChanged != null)
				Translation2DChanged(this, e);
		}

		public virtual void OnTranslation3DChanged(EventArgs e) {
			if (Translation3DChanged != null)
				Translation3DChanged(this, e);
		}

		public virtual void OnMatrixChanged(EventArgs e) {
			if (MatrixChanged != null)
				MatrixChanged(this, e);
		}

		#endregion Component Events

		#region Private Value Type

		private MatrixValues mValues;

		private MatrixValues Values {
			get { return mValues; }
			set {
				// MatrixValues defines no equality operators, so this compares references; the Set
				// methods always assign a fresh instance, so it counts as a change.
				if (mValues != value) {
					MatrixValues Old = mValues;
					mValues = value;
					if (!Initializing && (DisableNotifyCount == 0)) {
						OnMatrixChanged(EventArgs.Empty);
						if (Old != null) {
							// Each derived value is recomputed from both instances; an angle
							// change raises both the radian and degree events because they share
							// one source.
							if (Old.Translation3D != value.Translation3D) {
								OnTranslation3DChanged(EventArgs.Empty);
							}
							if (Old.Translation2D != value.Translation2D) {
								OnTranslation2DChanged(EventArgs.Empty);
							}
							if (Old.EulerAngles != value.EulerAngles) {
								OnEulerAnglesChanged(EventArgs.Empty);
								OnEulerAnglesDegChanged(EventArgs.Empty);
							}
						}
					}
				}
			}
		}

		private class MatrixValues {
			//calculate this only when modified
			Point3D mRotationTranslation;
			/// <summary>
			/// Cleared by the RotationAnchor and EulerAngles setters and refilled lazily by the
			/// RotationTranslation getter.
			/// </summary>
			bool RotationTranslationValid;
			Point3D mRotationAnchor;

			private void UpdateRotationTranslation() {
				if (RotationAnchor == Point3D.Origin)
					mRotationTranslation = Point3D.Origin;
				else {
					// The offset that makes the rotation pivot about the anchor: rt = anchor -
					// R*anchor. Example: anchor (1,0,0) and a rotation mapping it to (-1,0,0) give
					// rt = (2,0,0).
					mRotationTranslation = RotationAnchor - (Matrix.RotationMatrix() * RotationAnchor);
				}
				RotationTranslationValid = true;
			}

			public Matrix4 Matrix { get; set; }

			public MatrixValues(Matrix4 m, Point3D rotAnchor) {
				Matrix = m;
				RotationAnchor = rotAnchor;
				UpdateRotationTranslation();
			}

			public Point3D RotationAnchor {
				get { return mRotationAnchor; }
				set {
					if (mRotationAnchor != value) {
						mRotationAnchor = value;
						RotationTranslationValid = false;
					}
				}
			}

			public Point3D RotationTranslation {
				get {
					if (!RotationTranslationValid)
						UpdateRotationTranslation();
					return mRotationTranslation;
				}
			}

			public Point3D Translation3D {
				get {
					// The matrix column holds translation plus rt, so rt is removed here. Example:
					// column (5,0,0) with rt (2,0,0) reports (3,0,0).
					return Point3D.From(Matrix[0, 3], Matrix[1, 3], Matrix[2, 3]) - RotationTranslation;
				}
				set {
					// Adds rt back so a later get returns exactly the value set.
					value += RotationTranslation;
					Matrix[0, 3] = value.X;
					Matrix[1, 3] = value.Y;
					Matrix[2, 3] = value.Z;
				}
			}

			public Point2D Translation2D {
				get {
					// Only X and Y are corrected and written; the Z column is left as it was.
					return new Point2D(Matrix[0, 3] - RotationTranslation.X, Matrix[1, 3] - RotationTranslation.Y);
				}
				set {
					Matrix[0, 3] = value.X + RotationTranslation.X;
					Matrix[1, 3] = value.Y + RotationTranslation.Y;
				}
			}

			/// <summary>
			/// Per-axis forms of the same rt correction.
			/// </summary>
			public float TranslationX {
				get {
					return Matrix[0, 3] - RotationTranslation.X;
				}
				set {
					Matrix[0, 3] = value + RotationTranslation.X;
				}
			}

			public float TranslationY {
				get {
					return Matrix[1, 3] - RotationTranslation.Y;
				}
				set {
					Matrix[1, 3] = value + RotationTranslation.Y;
				}
			}

			public float TranslationZ {
				get {
					return Matrix[2, 3] - RotationTranslation.Z;
				}
				set {
					Matrix[2, 3] = value + RotationTranslation.Z;
				}
			}

			public Point3D Scale3D {
				get {
					return Matrix.S3D;
				}
				set {
					Matrix.S3D = value;
				}
			}

			public Point3D EulerAngles {
				get {
					return Quaternion.FromRotationMatrix(Matrix).ToEulerAngles();
				}
				set {
					Quaternion Q = Quaternion.FromEulerAngles(value.X, value.Y, value.Z);
					Matrix4 M = Q.ToRotationMatrix4();
					// rt is read before the rotation columns are replaced, so the final translate
					// uses the pivot offset the matrix already carried.
					Point3D rt = RotationTranslation;
					M = Matrix4.ShiftedOperation(M, RotationAnchor);
					// Copying the first three columns overwrites the existing rotation and scale
					// part; the translation column is then adjusted by the prepended translate.
					Matrix.SetColumn(0, M.GetColumn4D(0));
					Matrix.SetColumn(1, M.GetColumn4D(1));
					Matrix.SetColumn(2, M.GetColumn4D(2));
					Matrix.Translate(M.T3D - rt, Matrix4Order.Prepend);
					RotationTranslationValid = false;
				}
			}

			public Point3D EulerAnglesDeg {
				// No separate storage: degrees are converted on every get and set.
				get { return EulerAngles * RadDeg; }
				set { EulerAngles = value * DegRad; }
			}
		}

		#endregion Private Value Type

		#region Public Properties

		[Category("Edit")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Matrix4 Matrix {
			get {
				if (Values != null)
					return Values.Matrix;
				return null;
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Edit")]
		public Point3D Translation3D {
			get { return Values.Translation3D; }
			set { SetTransition(value); }
		}

		[Category("Edit")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Point2D Translation2D {
			get { return Values.Translation2D; }
			set { SetTransition(value); }
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Edit")]
		public float TranslationX {
			get { return Values.TranslationX; }
			set {
				// Reads the corrected 2D translation, replaces X and writes it back, so Y keeps
				// its value and Z its column.
				Point2D V = Translation2D;
				V.X = value;
				SetTransition(V);
			}
		}

		[Category("Edit")]
		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public float TranslationY {
			get { return Values.TranslationY; }
			set {
				Point2D V = Translation2D;
				V.Y = value;
				SetTransition(V);
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Edit")]
		public float TranslationZ {
			get { return Values.TranslationZ; }
			set {
				// Goes through the 3D overload because only it writes the Z column.
				Point3D V = Translation3D;
				V.Z = value;
				SetTransition(V);
			}
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Edit")]
		public Point3D EulerAngles {
			get { return Values.EulerAngles; }
			set { SetEulerAngles(value); }
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Edit")]
		public Point3D EulerAnglesDeg {
			get { return Values.EulerAnglesDeg; }
			// Converted to radians once here, then handled like EulerAngles.
			set { SetEulerAngles(value * DegRad); }
		}

		/// <summary>
		/// The only property here that the designer serializes.
		/// </summary>
		[Category("Edit")]
		public Point3D RotationAnchor {
			get { return Values.RotationAnchor; }
			set { SetRotationAnchor(value); }
		}

		[System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Category("Edit")]
		public Point3D Scale3D {
			get { return Values.Scale3D; }
			set { SetScale(value); }
		}

		#endregion Public Properties

		#region Public Methods

		MatrixValues NewValue() {
			// Edits happen on this new instance while the current one stays in Values for the
			// setter's comparisons.
			return new MatrixValues(Matrix.Clone(), RotationAnchor);
		}

		public void DisableNotify() {
			DisableNotifyCount++;
		}

		public void EnableNotify() {
			DisableNotifyCount--;
		}

		private void SetMatrix(Matrix4 matrix) {
			if (matrix == null)
				throw new NullReferenceException("matrix");
			// Keeps the current anchor; the new instance computes its rotation translation from
			// the given matrix.
			Values = new MatrixValues(matrix, RotationAnchor);
		}

		public void SetScale(Point3D value) {
			// Unchanged input returns early, so no new instance and no events.
			if (Values.Scale3D != value) {
				MatrixValues V = NewValue();
				V.Scale3D = value;
				Values = V;
			}
		}

		public void SetTransition(Point3D value) {
			if (Values.Translation3D != value) {
				MatrixValues V = NewValue();
				V.Translation3D = value;
				Values = V;
			}
		}

		public void SetTransition(Point2D value) {
			if (Values.Translation2D != value) {
				MatrixValues V = NewValue();
				V.Translation2D = value;
				Values = V;
			}
		}

		public void SetEulerAngles(Point3D value) {
			if (Values.EulerAngles != value) {
				MatrixValues V = NewValue();
				V.EulerAngles = value;
				Values = V;
			}
		}

		public void SetRotationAnchor(Point3D value) {
			if (Values.RotationAnchor != value) {
				MatrixValues V = NewValue();
				// Keeps the reported translation fixed across the anchor change. With column c,
				// old offset rt and new rt', the first line leaves column c - rt, and the last
				// leaves c - rt + rt', so the reported translation stays c - rt.
				V.Translation3D -= V.RotationTranslation;
				V.RotationAnchor = value;
				V.Translation3D += V.RotationTranslation;
				Values = V;
			}
		}

		public void MultiplyMatrix(Matrix4 n, Matrix4Order order) {
			// Brackets n between translations by RotationAnchor and its negation on the chosen
			// side, so n acts relative to the anchor: T(a)·n·T(−a) after the matrix (Append) or
			// before it (Prepend); unknown order values take the Prepend path.
			Matrix4 m = Matrix.Clone();
			switch (order) {
				case Matrix4Order.Append:
					m.Translate(-RotationAnchor, Matrix4Order.Append);
					m.Multiply(n, Matrix4Order.Append);
					m.Translate(RotationAnchor, Matrix4Order.Append);
					break;
				case Matrix4Order.Prepend:
				default:
					m.Translate(RotationAnchor, Matrix4Order.Prepend);
					m.Multiply(n, Matrix4Order.Prepend);
					m.Translate(-RotationAnchor, Matrix4Order.Prepend);
					break;
			}
			// The whole matrix is replaced, so all change events are evaluated against the
			// previous instance.
			SetMatrix(m);
		}

		#endregion Public Methods

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
		}

		#endregion Component Designer generated code

	}
}
