using System;
using System.Collections.Generic;

using System.IO;
using System.Xml.Serialization;


namespace AppConfig
	{
	/// <summary>
	/// This class is intended as main module configuring store class.
	/// The significance of this class is to unite three of profile 
	/// configuring classes and give interface to save / initialize the configuration
	/// through XML.
	/// </summary>
	public class AppCfg
		{
		/// <summary>
		/// Return true if changes had been made to either of sub-modules.
		/// </summary>
		public bool changed
			{
			get
				{
				return _changed;
				}
			set
				{
				_changed = value;
				}
			}
		/// <summary>
		/// Return file path, if this module had been loaded from file
		/// or saved to one.
		/// </summary>
		public string filePath
			{
			get
				{
				return _filePath;
				}
			}
		/// <summary>
		/// Store Rotation Table (RotTab.exe) configuration.
		/// See RotTabCfg.
		/// </summary>
		public RotTabCfg rotTabCfg
			{
			get
				{
				return _rotTabCfg;
				}
			set
				{
				// If this is different setting put a copy into local instance
				// and set changed flag to true. Otherwise ignore the assignement.
				if ( _rotTabCfg != value )
					{
					// The copy constructor copies the limit entries too, so nothing is shared with
					// value.
					_rotTabCfg = new RotTabCfg( value );
					_changed = true;
					}
				}
			}
		/// <summary>
		/// Store inertial sensor configuration. See SensCfg.
		/// </summary>
		public SensCfg sensCfg
			{
			get
				{
				return _sensCfg;
				}
			set
				{
				// If this is different setting put a copy into local instance
				// and set changed flag to true. Otherwise ignore the assignement.
				if ( _sensCfg != value )
					{
					// The SensCfg copy builds a new list, but it holds the same SensProtocol
					// elements as value.
					_sensCfg = new SensCfg( value );
					_changed = true;
					}
				}
			}
		/// <summary>
		/// Store calbration procedure setup. See CalCfg.
		/// </summary>
		public CalCfg calCfg
			{
			get
				{
				return _calCfg;
				}
			set
				{
				// If this is different setting put a copy into local instance
				// and set changed flag to true. Otherwise ignore the assignement.
				if ( _calCfg != value )
					{
					_calCfg = new CalCfg( value );
					_changed = true;
					}
				}
			}

		private RotTabCfg _rotTabCfg;	// Loca instance of Rotation Table configurator.
		private SensCfg   _sensCfg;		// Loca instance of Sensor configurator.
		private CalCfg    _calCfg;		// Loca instance of Calibration configurator.
		private bool      _changed;		// Module changes indicator flag.
		private string    _filePath;	// File path, if module loaded or saved.
		/// <summary>
		/// Initialize all sub-modules to his default values and set fields.
		/// </summary>
		public AppCfg ()
			{
			// def is copied rather than assigned so that editing this instance never alters the
			// shared static defaults, its limits included.
			_rotTabCfg = new RotTabCfg( RotTabCfg.def );	// Rotation table defaults.
			_sensCfg = new SensCfg();						// Sensor defaults.
			_calCfg = new CalCfg();							// Calibration procedure defaults.
			_changed = false;
			_filePath = String.Empty;
			}
		/// <summary>
		/// Copy all sub-modules into local ones and set fields.
		/// </summary>
		/// <param name="pattern">Module to be copied</param>
		public AppCfg ( AppCfg pattern )
			{
			// Each sub-module is rebuilt through its copy constructor. The same sharing of
			// SensProtocol elements applies here as in the setters.
			_rotTabCfg = new RotTabCfg( pattern.rotTabCfg );
			_sensCfg = new SensCfg( pattern.sensCfg );
			_calCfg = new CalCfg( pattern.calCfg );
			_changed = pattern.changed;
			_filePath = pattern.filePath;
			}
		/// <summary>
		/// Determines whenever a variable is positioned beyond inclusive specified bounds.
		/// </summary>
		/// <typeparam name="T">
		/// Type of value to determine.
		/// Have to implement IComparable ( int, float, double are pretty ones ).
		/// </typeparam>
		/// <param name="min">Lower bound.</param>
		/// <param name="max">Upper bound.</param>
		/// <param name="arg">Value to compare.</param>
		/// <returns>
		/// True if argument is greater than or lower than
		/// specified inclusive bounds.
		/// False if argument is inside the bounds.
		/// </returns>
		public static bool overLimit<T> ( T min, T max, T arg ) where T : IComparable<T>
			{
			// Argument is inside the bounds only if both comparisons hold.
			if ( max.CompareTo( arg ) >= 0 && arg.CompareTo( min ) >= 0 )
				{
				// Both bounds are inclusive. For example, overLimit(0, 10, 10) is false and
				// overLimit(0, 10, 11) is true.
				return false;
				}
			else
				return true;
			}
		/// <summary>
		/// Determines whenever a string ends with an integer,
		/// extracts this integer and forms coreName.
		/// </summary>
		/// <param name="name">
		/// String with optionally ending integer name.
		/// Extracted from this argument.
		/// </param>
		/// <param name="num">
		/// Extracted ending integer from a name.
		/// </param>
		/// <param name="coreName">
		/// Name formed by extracting ending integer from name.
		/// </param>
		/// <returns>True if the name ends with an integer.</returns>
		public static bool nameItr ( string name, out int num, out string coreName )
			{
			num = 0;
			bool recognition = false;
			// Every non-digit resets the count, so only the final run of digits counts. For
			// example, "ax1b23" gives num 23 and coreName "ax1b".
			for ( int i = 0; i < name.Length; i++ )
				if ( Char.IsDigit( name, i ) )
					{
					num *= 10;
					num += int.Parse( name[i].ToString() );
					recognition = true;
					}
				else
					{
					num = 0;
					recognition = false;
					}
			if ( recognition )
				{
				// The core name is the text before the final run of digits.
				coreName = name.TrimEnd( "0123456789".ToCharArray() );
				}
			else
				{
				// An empty name or one without trailing digits comes back unchanged, with num 0.
				coreName = name;
				}
			return recognition;
			}
		/// <summary>
		/// Initialize an instance of AppCfg by loading an app.cfg file.
		/// </summary>
		/// <param name="path">An app.cfg file path.</param>
		public void load ( string path )
			{
			// AppCfgData object is an XML version of all three sub_models.
			AppCfgData appCfgData = new AppCfgData();
			// Create de-serialiazer instance and open a file stream.
			XmlSerializer xmlSerializer = new XmlSerializer( appCfgData.GetType() );
			StreamReader streamReader = null;
			try
				{
				streamReader = new StreamReader( path );
				}
			catch (Exception)
				{
				// Any failure to open the file, whatever its cause, is reported to the caller as
				// FileNotFoundException.
				throw new FileNotFoundException( "File " + path + " could not be opened." );
				}
			// De-serialiazer does not have a 'does_it_fit' method.
			// So catch an exception if this path is not app.cfg.
			try
				{
				// Close a file stream after reading.
				appCfgData = (AppCfgData)xmlSerializer.Deserialize( streamReader );
				streamReader.Close();
				}
			catch ( System.InvalidOperationException )
				{
				streamReader.Close();
				// XmlSerializer reports a malformed or foreign document as
				// InvalidOperationException, so that is the only case turned into
				// FileLoadException. Other exceptions leave the stream unclosed.
				throw new FileLoadException( "Bad XML file format." );
				}
			// Load sub-modules and file path into this class instance fields.
			_rotTabCfg = appCfgData.rotTabCfg;
			_calCfg = appCfgData.calCfg;
			_sensCfg = appCfgData.sensCfg;
			_filePath = path;
			// The configuration now matches the file, so there are no unsaved changes.
			_changed = false;
			}
		/// <summary>
		/// Serialize the instance of this class, following sub-components,
		/// into XML formatted file.
		/// </summary>
		/// <param name="path">A path to app.cfg file.</param>
		public void save ( string path )
			{
			// AppCfgData store is a shell for all configurations before XML serialization.
			AppCfgData appCfgData = new AppCfgData { rotTabCfg = _rotTabCfg, calCfg = _calCfg, sensCfg = _sensCfg };
			// Create a serializer instance and then open file.
			XmlSerializer xmlSerializer = new XmlSerializer( appCfgData.GetType() );
			StreamWriter streamWriter = null;
			try
				{
				streamWriter = new StreamWriter( path );
				}
			catch ( System.Exception )
				{
				// Any failure to create the writer, such as a bad path or no access, is reported
				// as FileNotFoundException.
				throw new FileNotFoundException( "File " + path + " could not be opened." );
				}
			try
				{
				// Serialize and close the file.
				xmlSerializer.Serialize( streamWriter, appCfgData );
				streamWriter.Close();
				}
			catch ( System.IO.IOException e )
				{
				streamWriter.Close();
				// Only IOException during writing is wrapped. The original exception is kept as
				// the inner exception.
				throw new AccessViolationException( "File " + path + " could not be written.", e );
				}
			catch ( System.InvalidOperationException )
				{
				// XmlSerializer wraps its own errors in InvalidOperationException. The file is
				// closed and the exception passed on as it is.
				streamWriter.Close();
				throw;
				}
			// Set new file path and changed bool.
			_filePath = path;
			// A successful save makes the file match memory, so the changed flag is cleared.
			_changed = false;
			}
		/// <summary>
		/// Tries to switch between successes of calibration procedure steps.
		/// </summary>
		/// <returns>True if calibration procedure step is OK.</returns>
		public bool CalStepIsOk ( int row_index )
			{
			// Procedure step number has to be in range.
			if ( calCfg.ProcStepNumIsOk( row_index ) )
				{
				bool ok = true;	// Falg that will tell whenever the procedure step is OK.
				// Try to formulate surrajacent condition for each of possible calibration procedure commands.
				switch ( calCfg.procedure[row_index].command )
					{
					case CalCmd.HOME:
						// Each command must carry its own fixed calFileLineNo: -1 for HOME, -2 for
						// MOVE, -4 for REMOVE_OFFSET and -3 for WAIT. ROTATE and STATIC have no
						// such check.
						if ( calCfg.procedure[row_index].calFileLineNo != -1 )
							ok = false;
						break;
					case CalCmd.MOVE:
						if ( calCfg.procedure[row_index].calFileLineNo != -2 )
							ok = false;
						// Check weather both and inner and outer axis positions are within range.
						if ( rotTabCfg.posInRange( calCfg.procedure[row_index].possition ).IA <= 0 )
							ok = false;
						if ( rotTabCfg.posInRange( calCfg.procedure[row_index].possition ).OA <= 0 )
							ok = false;
						break;
					case CalCmd.REMOVE_OFFSET:
						if ( calCfg.procedure[row_index].calFileLineNo != -4 )
							ok = false;
						if ( calCfg.procedure[row_index].time <= 0 )
							ok = false;
						break;
					case CalCmd.ROTATE:
						if ( !calCfg.ProcStepNumIsOk( row_index ) )	// Procedure step number has to be in range.
							ok = false;
						// Check if time of rotating is in range of maximum accelartion or deceleration time for any axis.
						if ( calCfg.procedure[row_index].time > rotTabCfg.rotTime( calCfg.procedure[row_index].speed ).OA && calCfg.procedure[row_index].speed.OA != 0 )
							ok = false;
						if ( calCfg.procedure[row_index].time > rotTabCfg.rotTime( calCfg.procedure[row_index].speed ).IA && calCfg.procedure[row_index].speed.IA != 0 )
							ok = false;
						if ( calCfg.procedure[row_index].time <= 0 )
							ok = false;
						// Check speeds for inner and outer axis that have to be in range.
						if ( rotTabCfg.speedInRange( calCfg.procedure[row_index].speed ).IA <= 0 && calCfg.procedure[row_index].speed.IA != 0 )
							ok = false;
						if ( rotTabCfg.speedInRange( calCfg.procedure[row_index].speed ).OA <= 0 && calCfg.procedure[row_index].speed.OA != 0 )
							ok = false;
						// At least one of inner and outer axis speeds has to be different from 0.
						if ( calCfg.procedure[row_index].speed.OA == 0 && calCfg.procedure[row_index].speed.IA == 0 )
							ok = false;
						break;
					case CalCmd.STATIC:
						if ( !calCfg.ProcStepNumIsOk( row_index ) )	// Procedure step number has to be in range.
							ok = false;
						// Check weather both and inner and outer axis positions are within range.
						if ( rotTabCfg.posInRange( calCfg.procedure[row_index].possition ).IA <= 0 )
							ok = false;
						if ( rotTabCfg.posInRange( calCfg.procedure[row_index].possition ).OA <= 0 )
							ok = false;
						if ( calCfg.procedure[row_index].time <= 0 )
							ok = false;
						break;
					case CalCmd.WAIT:
						if ( calCfg.procedure[row_index].calFileLineNo != -3 )
							ok = false;
						if ( calCfg.procedure[row_index].time <= 0 )
							ok = false;
						break;
					}
				// At last report back if calibration procedure step is OK.
				return ok;
				}
			else
				return false;
			}
		/// <summary>
		/// Tries to switch between validity of calibration procedure list along with other steps.
		/// </summary>
		/// <returns>True if calibration procedure list is OK.</returns>
		public bool CalProcedureIsOk ()
			{
			// If procedure list is null pointer condition fails.
			if ( calCfg.procedure == null )
				return false;
			else if ( calCfg.procedure.Count == 0 )
				return false;
			else
				{
				// Check each procedure step one by one and thus accumulate fail conditions.
				for ( int i = 0; i < calCfg.procedure.Count; i++ )
					{
					// The loop stops at the first bad step. The result only says whether the whole
					// list is valid.
					if ( !CalStepIsOk( i ) )
						return false;
					}
				// Report back if all procedure steps are OK.
				return true;
				}
			}
		/// <summary>
		/// Tries to switch between validity of procedure list and path to calibration program.
		/// </summary>
		/// <returns>True if calibration configuration is valid.</returns>
		public bool CalSetupIsValid ()
			{
			// Check if path to calibration program excists regarding runExe bool.
			// Start with negative expectation.
			bool exists = false;
			try
				{
				// File.Exists never throws for bad input. The catch is a guard for the call as
				// written.
				exists = File.Exists( calCfg.calExePath );
				}
			catch
				{
				exists = false;
				}
			// If calibration program is not running path form calibration cfg become irrelevant.
			if ( calCfg.runExe && !exists )
				return false;
			else
				{
				// Directory of the log path has to exist.
				try
					{
					// Path.GetDirectoryName throws for an illegal path. That case is treated as a
					// missing directory.
					exists = Directory.Exists( Path.GetDirectoryName( calCfg.logPath ) );
					}
				catch
					{
					exists = false;
					}
				if ( !exists )
					return false;
				// Lastly procedure list has to be OK.
				else if ( !CalProcedureIsOk() )
					return false;
				// If all conditions are matched report back calibration configuration is valid.
				else
					return true;
				}
			}
		}
	/// <summary>
	///  This class encapsulates all properties of inner / outer drive GUI handle
	/// in Rotation table software.
	/// It is ensemble of rotation ctrl parameters and position limits.
	/// </summary>
	public class RotTabCfg
		{
		/// <summary>
		/// Represent largest available values in range for ruled parameters.
		/// </summary>
		public static readonly RotTabCfg max;
		/// <summary>
		/// Represent lowest available values in range for ruled parameters.
		/// </summary>
		public static readonly RotTabCfg min;
		/// <summary>
		/// Represent default values and sane limits for ruled parameters.
		/// </summary>
		public static readonly RotTabCfg def;
		/// <summary>
		/// Inner and outer axis rotation position limits in degrees.
		/// </summary>
		public RotTabStc[] limitPos
			{
			get
				{
				return _posLimit;
				}
			set
				{
				_posLimit = value;
				}
			}
		/// <summary>
		/// Maximal rotation speed to be reached in degree per second.
		/// </summary>
		public float maxspeed
			{
			get
				{
				return _speed;
				}
			set
				{
				_speed = value;
				}
			}
		/// <summary>
		/// Travel speed for increment and decrement reference speed 
		/// in a rotation procedure, in degrees per second.
		/// </summary>
		public float travelSpeed
			{
			get
				{
				return _travelSpeed;
				}
			set
				{
				_travelSpeed = value;
				}
			}
		/// <summary>
		/// Maximal rotation acceleration to be prefered
		/// in degree per secsond per second.
		/// </summary>
		public float maxaccel
			{
			get
				{
				return _accel;
				}
			set
				{
				_accel = value;
				}
			}
		/// <summary>
		/// Maximal rotation deceleration to be prefered
		/// in degree per secsond per second.
		/// </summary>
		public float maxdecel
			{
			get
				{
				return _decel;
				}
			set
				{
				_decel = value;
				}
			}
		/// <summary>
		/// Maximal rotation jerk to be prefered in degree per
		/// second in every next moment.
		/// </summary>
		public float maxjerk
			{
			get
				{
				return _jerk;
				}
			set
				{
				_jerk = value;
				}
			}

		private float _speed;		// Maximal rotation speed in capital degrees per second.
		private float _travelSpeed; // Maximal travelling speed in capital degrees per second.
		private float _accel;		// Maximal rotation acceleration in capital degrees per second per second.
		private float _decel;		// Maximal rotation deceleration in capital degrees per second per second.
		private float _jerk;		// Maximal rotation jerk in capital degrees per second in every next moment.
		RotTabStc[] _posLimit;			// Inner and outer axis rotation position limit in capital degrees.
		/// <summary>
		/// Calculates rotation time for speficed axis.
		/// </summary>
		/// <param name="distance">Distance to travel in capital degrees.</param>
		/// <param name="speed">Desired rotation speed in degrees per second.</param>
		/// <param name="accel">Acceleration for an axis in degrees per second per second.</param>
		/// <param name="decel">Deceleration for an axis in degrees per second per second.</param>
		/// <returns>
		/// Rotation time in seconds.
		/// </returns>
		public static float axisRotTime ( float distance, float speed, float accel, float decel )
			{
			if ( speed != 0 && accel > 0 && decel > 0 )
				{
				// The time is the ramp-up and ramp-down distances (v²/2a and v²/2d) subtracted
				// from the total, then divided by |v|. For example, distance 360, speed 15, accel
				// 100 and decel 100 give (360 − 1.125 − 1.125) / 15 = 23.85 s. The result can be
				// negative when the distance is shorter than the ramps.
				return ( distance - ( speed * speed / ( 2 * accel ) ) - ( speed * speed / ( 2 * decel ) ) ) / Math.Abs( speed );
				}
			else
				return 0;
			}
		/// <summary>
		/// Comparison of speed components with acceptable speed limits expressed via class instance.
		/// </summary>
		/// <param name="speed">Speed to be compared expressed in RotTabStc class.</param>
		/// <returns>
		/// Returns new RotTabStc class instance where each axis is marked with '1' if in range, and '0' if out of range.
		/// </returns>
		public RotTabStc speedInRange ( RotTabStc speed )
			{
			RotTabStc spdInRange = new RotTabStc();
			// The absolute value is tested, so the direction of rotation does not matter. The
			// lower bound is the global min (0.1). The upper bound is this instance's maxspeed.
			if ( Math.Abs( speed.IA ) >= min._speed && Math.Abs( speed.IA ) <= maxspeed )
				{
				spdInRange.IA = 1.0f;
				}
			else
				{
				spdInRange.IA = 0;
				}
			if ( Math.Abs( speed.OA ) >= min._speed && Math.Abs( speed.OA ) <= maxspeed )
				{
				spdInRange.OA = 1.0f;
				}
			else
				{
				spdInRange.OA = 0;
				}
			return spdInRange;
			}
		/// <summary>
		/// Comparison of position components with possitive position limits expressed via class instance.
		/// </summary>
		/// <param name="pos">Possition to be compared expressed in RotTabStc class.</param>
		/// <returns>
		/// Returns new RotTabStc class instance where each axis is marked with '1' if in range, and '0' if out of range.
		/// </returns>
		public RotTabStc posInRange ( RotTabStc pos )
			{
			RotTabStc posInRange = new RotTabStc();
			// limitPos[0] is the lower limit and limitPos[1] the upper one, and both are
			// inclusive. The array must hold at least two entries.
			if ( pos.IA <= limitPos[1].IA && pos.IA >= limitPos[0].IA )
				{
				posInRange.IA = 1.0f;
				}
			else
				{
				posInRange.IA = 0;
				}
			if ( pos.OA <= limitPos[1].OA && pos.OA >= limitPos[0].OA )
				{
				posInRange.OA = 1.0f;
				}
			else
				{
				posInRange.OA = 0;
				}
			return posInRange;
			}
		/// <summary>
		/// Calculate full rotation time for both of axis assuming starting position is one position limit
		/// and ending position is the opposite limit.
		/// </summary>
		/// <param name="speedIA">Inner axis maximum 'request' speed for calculation in degrees per second.</param>
		/// <param name="speedOA">Outer axis maximum 'request' speed for calculation in degrees per second.</param>
		/// <returns>
		/// Returns time in seconds.
		/// If time is 0, something went wrong or may went wrong.
		/// </returns>
		public RotTabStc rotTime ( float speedIA, float speedOA )
			{
			RotTabStc speed = new RotTabStc { IA = speedIA, OA = speedOA };
			return rotTime( speed );
			}
		/// <summary>
		/// Returns rotation time from one position to another
		/// with chenge induced by speed components.
		/// </summary>
		/// <param name="speedIA">Inner axis rotation speed in degrees per second.</param>
		/// <param name="speedOA">Outer axis rotation speed in degrees per second.</param>
		/// <param name="curPosIA">Starting position for inner axis in degrees.</param>
		/// <param name="curPosOA">Starting position for outer axis in degrees.</param>
		/// <returns>
		/// Returns RotTabStc class instance with both axis times.
		/// </returns>
		public RotTabStc rotTime ( float speedIA, float speedOA, float curPosIA, float curPosOA )
			{
			RotTabStc speed = new RotTabStc { IA = speedIA, OA = speedOA };
			RotTabStc pos = new RotTabStc { IA = curPosIA, OA = curPosOA };
			return rotTime( speed, pos );
			}
		/// <summary>
		/// Calculate full rotation time for both of axis assuming starting position is one position limit
		/// and ending is in the opposite position limit.
		/// </summary>
		/// <param name="speed"> Maximum rototation speeds for each axis in degrees per second.</param>
		/// <returns>
		/// Time in seconds.
		/// If time is 0, something went wrong or may went wrong.
		/// </returns>
		public RotTabStc rotTime ( RotTabStc speed )
			{
			// Distance to travel is the whole span between the position limits.
			return new RotTabStc { IA = axisRotTime( limitPos[1].IA - limitPos[0].IA, speed.IA, _accel, _decel ),
				OA = axisRotTime( limitPos[1].OA - limitPos[0].OA, speed.OA, _accel, _decel ) };
			}
		/// <summary>
		/// Returns rotation time from one position to another
		/// with change induced by speed components.
		/// </summary>
		/// <param name="speed"> Maximum rototation speeds for each axis in degrees per second.</param>
		/// <param name="currentPos"> Rotation table position from that one want to rotate to opposite position limits.</param>
		/// <returns>
		/// Time in seconds.
		/// If time is 0, something went wrong or may went wrong.
		/// </returns>
		public RotTabStc rotTime ( RotTabStc speed, RotTabStc currentPos )
			{
			RotTabStc time = new RotTabStc();
			RotTabStc distPosLimit = new RotTabStc();
			// Distance is diferent for both positive and negative speeds.
			// Calculate required rotation change based on speed components.
			if ( speed.IA > 0 )
				{
				distPosLimit.IA = limitPos[1].IA - currentPos.IA;
				}
			else
				{
				// If currentPos lies outside the limits, this distance becomes negative and so
				// does the resulting time.
				distPosLimit.IA = currentPos.IA - limitPos[0].IA;			// negative distance is not allowed!
				}
			if ( speed.OA > 0 )
				{
				distPosLimit.OA = limitPos[1].OA - currentPos.OA;
				}
			else
				{
				distPosLimit.OA = currentPos.OA - limitPos[0].OA;			// negative distance is not allowed!
				}
			// Calculate rototional time for both axis.
			time.IA = axisRotTime( distPosLimit.IA, speed.IA, _accel, _decel );
			time.OA = axisRotTime( distPosLimit.OA, speed.OA, _accel, _decel );

			return time;
			}
		/// <summary>
		/// Check out if all of the configurations are valid.
		/// </summary>
		/// <returns>
		/// True if all cofigurations are valid.
		/// </returns>
		public bool isValid ()
			{
			// The checks run in this order, and the first one that fails decides the result.
			if ( AppCfg.overLimit( min._speed, max._speed, this.maxspeed ) )
				return false;
			else if ( AppCfg.overLimit( min._speed, this.maxspeed, this.travelSpeed ) )
				return false;
			else if ( AppCfg.overLimit( min._accel, max._accel, this.maxaccel ) )
				return false;
			else if ( AppCfg.overLimit( min._decel, max._decel, this.maxdecel ) )
				return false;
			else if ( AppCfg.overLimit( min._jerk, max._jerk, this.maxjerk ) )
				return false;
			// For either axis the upper limit has to be above the lower one
			// and the span between them has to be at least 90 degrees.
			else if ( this._posLimit[1].OA > this._posLimit[0].OA && this._posLimit[1].OA - this._posLimit[0].OA >= 90 &&
					this._posLimit[1].IA > this._posLimit[0].IA && this._posLimit[1].IA - this._posLimit[0].IA >= 90 )
				{
				return true;
				}
			else
				return false;
			}
		/// <summary>
		/// Equivalence comparison operator. Compares all members of both sides of expression.
		/// </summary>
		/// <param name="x">Left side operand.</param>
		/// <param name="y">Right side operand.</param>
		/// <returns>True if both sides are equivalens, else return false.</returns>
		public static bool operator == ( RotTabCfg x, RotTabCfg y )
			{
			// A null operand throws here. The != calls in the AppCfg setters go through this
			// operator.
			return ( x.maxaccel == y.maxaccel &&
				x.maxdecel == y.maxdecel &&
				x.maxjerk == y.maxjerk &&
				x.maxspeed == y.maxspeed &&
				x.travelSpeed == y.travelSpeed &&
				x.limitPos[0] == y.limitPos[0] &&
				x.limitPos[1] == y.limitPos[1] );
			}
		/// <summary>
		/// Equivalence comparison operator. Compares all members of both sides of expression.
		/// </summary>
		/// <param name="x">Left side operand.</param>
		/// <param name="y">Right side operand.</param>
		/// <returns>False if both sides are equivalens, else return true.</returns>
		public static bool operator != ( RotTabCfg x, RotTabCfg y )
			{
			return ( !( x == y ) );
			}
		/// <summary>
		/// Default paramterless constructor taken off, here everything must be constructed with
		/// constructors which take arguments.
		/// </summary>
		private RotTabCfg ()
			{
			}
		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="pattern">Copy argument.</param>
		public RotTabCfg ( RotTabCfg pattern )
			{
			this._speed = pattern.maxspeed;
			this._travelSpeed = pattern.travelSpeed;
			this._accel = pattern.maxaccel;
			this._decel = pattern.maxdecel;
			this._jerk = pattern.maxjerk;
			// Each limit entry is copied, so editing a limit of one object leaves the other as it is.
			this._posLimit = Array.ConvertAll( pattern._posLimit, limit => new RotTabStc( limit ) );
			}
		/// <summary>
		/// Static constructor. Initialize all Rotation Table configuration class members.
		/// </summary>
		static RotTabCfg ()
			{
			RotTabCfg maxInit = new RotTabCfg();
			maxInit._travelSpeed = 40;
			maxInit._speed = 40;
			maxInit._accel = 160;
			maxInit._decel = 160;
			// 2000 × 1000 × 1000 = 2e9. This fits in a float, with rounding.
			maxInit._jerk = 2000.0f * 1000.0f * 1000.0f;
			maxInit._posLimit = new RotTabStc[] {
				new RotTabStc { OA = -360, IA = -360 }, new RotTabStc { OA = 360, IA = 360 } };
			// max and min share the same ±360 limits. Only def sets narrower limits.
			max = maxInit;

			RotTabCfg minInit = new RotTabCfg();
			minInit._travelSpeed = 0.1f;
			minInit._speed = 0.1f;
			minInit._accel = 0.1f;
			minInit._decel = 0.1f;
			minInit._jerk = 0;
			minInit._posLimit = new RotTabStc[] {
				new RotTabStc { OA = -360, IA = -360 }, new RotTabStc { OA = 360, IA = 360 } };
			min = minInit;

			RotTabCfg defInit = new RotTabCfg();
			defInit._travelSpeed = 15;
			defInit._speed = 15;
			defInit._accel = 100;
			defInit._decel = 100;
			defInit._jerk = 10;
			defInit._posLimit = new RotTabStc[] {
				new RotTabStc { OA = -180, IA = -180 }, new RotTabStc { OA = 180, IA = 180 } };
			def = defInit;
			}
		}
	/// <summary>
	/// Class contains defininition of a couple of RotTabCfg parametars, one value
	/// for the outer and one for the inner axis.
	/// </summary>
	[Serializable]
	public class RotTabStc
		{
		/// <summary>
		/// Holds outer axis value.
		/// </summary>
		public float OA
			{
			get
				{
				return _outerAxis;
				}
			set
				{
				_outerAxis = value;
				}
			}
		float _outerAxis;
		/// <summary>
		/// Holds inner axis value.
		/// </summary>
		public float IA
			{
			get
				{
				return _innerAxis;
				}
			set
				{
				_innerAxis = value;
				}
			}
		float _innerAxis;
		/// <summary>
		/// Default paramterless constructor.
		/// </summary>
		public RotTabStc ()
			{
			OA = 0;
			IA = 0;
			}
		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="pattern">Copy argument.</param>
		public RotTabStc ( RotTabStc pattern )
			{
			OA = pattern.OA;
			IA = pattern.IA;
			}
		/// <summary>
		/// Equivalence comparison operator. Compares both axis values.
		/// </summary>
		/// <param name="x">Left operand.</param>
		/// <param name="y">Right operand.</param>
		/// <returns>True if both axis values are equal.</returns>
		public static bool operator == ( RotTabStc x, RotTabStc y )
			{
			// A null operand throws, because the properties are read without a null check.
			return ( ( x.OA == y.OA ) && ( x.IA == y.IA ) );
			}

		/// <summary>
		/// Non-equivalence comparison operator.
		/// </summary>
		/// <param name="x">Left operand.</param>
		/// <param name="y">Right operand.</param>
		/// <returns>True if either axis value differs.</returns>
		public static bool operator != ( RotTabStc x, RotTabStc y )
			{
			return ( !( x == y ) );
			}
		}
	/// <summary>
	/// Profile class grouping Module specific and Inertial sensor specific configuration.
	/// </summary>
	public class SensCfg
		{
		/// <summary>
		/// List of inertial sensor axis specifications.
		/// </summary>
		public List<SensProtocol> spec
			{
			get
				{
				return this._spec;
				}
			set
				{
				this._spec = value;
				}
			}
		/// <summary>
		/// Number of inertial sensor axis included in calibration procedure.
		/// </summary>
		public int axisCnt
			{
			get
				{
				// This throws if spec has been set to null.
				return _spec.Count;
				}
			}
		/// <summary>
		/// Module id.
		/// </summary>
		public string moduleID
			{
			get
				{
				return _moduleID;
				}
			set
				{
				_moduleID = value;
				}
			}
		/// <summary>
		/// Module name.
		/// </summary>
		public string moduleName
			{
			get
				{
				return _moduleName;
				}
			set
				{
				_moduleName = value;
				}
			}
		/// <summary>
		/// Log file path root.
		/// </summary>
		public string logPathRoot
			{
			get
				{
				return _logPathRoot;
				}
			set
				{
				_logPathRoot = value;
				}
			}
		/// <summary>
		/// File logging data rate.
		/// </summary>
		public float dataRate
			{
			get
				{
				return _dataRate;
				}
			set
				{
				_dataRate = value;
				}
			}

		List<SensProtocol> _spec = new List<SensProtocol>();	// Inertial sensor axis list.
		string _moduleID;		// Module id string.
		string _moduleName;		// Module name string.
		string _logPathRoot;	// Log file path root string.
		float _dataRate;		// File logging data rate.
		/// <summary>
		/// Paramterless constructor.
		/// </summary>
		public SensCfg ()
			{
			_spec = new List<SensProtocol>();
			_moduleID = "ID";
			_moduleName = "module1";
			_logPathRoot = Path.GetFullPath( ".\\" );
			_dataRate = 50;
			}
		/// <summary>
		/// Copy constructor.
		/// </summary>
		/// <param name="pattern">Object to be copied.</param>
		public SensCfg ( SensCfg pattern )
			{
			// This is a new list, so adding or removing entries does not affect pattern. The
			// SensProtocol objects themselves are shared.
			_spec = new List<SensProtocol>( pattern._spec );
			_moduleID = pattern._moduleID;
			_moduleName = pattern._moduleName;
			_logPathRoot = pattern._logPathRoot;
			_dataRate = pattern._dataRate;
			}
		/// <summary>
		/// Check weather first operand is equal to second one.
		/// </summary>
		/// <param name="x">Left operand.</param>
		/// <param name="y">Right operand.</param>
		/// <returns>If they are equal return true, otherwise return false.</returns>
		public static bool operator == ( SensCfg x, SensCfg y )
			{
			// Two lists of different length are unequal before any element is looked at.
			if ( x._spec.Count != y._spec.Count )
				return false;
			else
				{
				// Check for each axis in list if each is equal, thus accumulate.
				for ( int i = 0; i < x._spec.Count; i++ )
					{
					// Elements are compared in order, so the same axes in a different order
					// compare as different.
					if ( x._spec[i] != y._spec[i] )
						return false;
					}
				return ( ( x._moduleID == y._moduleID ) && ( x._moduleName == y._moduleName ) && ( x._logPathRoot == y._logPathRoot ) && ( x._dataRate == y._dataRate ) );
				}
			}
		/// <summary>
		/// Check weather first operand is different from second one.
		/// </summary>
		/// <param name="x">Left operand.</param>
		/// <param name="y">Right operand.</param>
		/// <returns>If they are equal return false, otherwise return true.</returns>
		public static bool operator != ( SensCfg x, SensCfg y )
			{
			return ( !( x == y ) );
			}

		/// <summary>
		/// Checkes if full name for axis name is unique in a list.
		/// </summary>
		/// <param name="index">Sensor protocol index for evaluation.</param>
		/// <param name="message">Message to be stored in string.</param>
		/// <returns>True if name is unique else return false.</returns>
		public bool FullNameOK ( int index, out string message )
			{
			// The names are joined without a separator, so "ab"+"c" and "a"+"bc" count as the same
			// full name.
			string fullName = _spec[index].SensorName + _spec[index].AxisName;
			for ( int i = 0; i < axisCnt; i++ )
				{
				// Do not compare with fullName with it's self.
				if ( i != index )
					{
					if ( _spec[i].SensorName + _spec[i].AxisName == fullName )
						{
						message = "Sensor and Axis name combination is not original.";
						return false;
						}
					}
				}
			message = String.Empty;
			return true;
			}
		/// <summary>
		/// Checkes if log file path is specified.
		/// </summary>
		/// <param name="index">Sensor protocol index for evaluation.</param>
		/// <param name="message">Message to be stored in string.</param>
		/// <returns>True if log file path is specified else return false.</returns>
		public bool PathNotEmpty ( int index, out string message )
			{
			// A null LogFilePath is not equal to String.Empty, so it passes this check.
			if ( _spec[index].LogFilePath != String.Empty )
				{
				message = String.Empty;
				return true;
				}
			else
				{
				message = "LogFilePath is empty.";
				return false;
				}
			}
		/// <summary>
		/// Counts if specified axis exists in list.
		/// </summary>
		/// <param name="axis">Sensor protocol for counting.</param>
		/// <returns>Number of occurences.</returns>
		public int AxisExists ( SensProtocol axis )
			{
			int occurences = 0;
			// Accumulate counting each axis of the list.
			for ( int i = 0; i < _spec.Count; i++ )
				{
				// Evaluate if axis name, sensor name and sensor type are the same.
				if ( _spec[i].AxisName == axis.AxisName && _spec[i].SensorName == axis.SensorName && _spec[i].SensType == axis.SensType )
					{
					occurences += 1;
					}
				}
			return occurences;
			}
		/// <summary>
		/// Determines if configuration is valid.
		/// </summary>
		/// <returns>True if configuration is valid else return false.</returns>
		public bool isValid ()
			{
			if ( _moduleID == String.Empty )
				return false;
			else if ( !Directory.Exists( _logPathRoot ) )
				return false;
			else if ( _moduleName == String.Empty )
				return false;
			else if ( _dataRate <= 0 )
				return false;

			else if ( axisCnt <= 0 )
				return false;
			else
				{
				for ( int i = 0; i < axisCnt; i++ )
					{
					// Paths are joined by plain concatenation, so _logPathRoot has to end with a
					// separator. The default from Path.GetFullPath(".\\") does. A null LogFilePath
					// skips the directory check.
					if ( _spec[i].LogFilePath != null && !Directory.Exists( _logPathRoot + Path.GetDirectoryName( _spec[i].LogFilePath ) ) )
						return false;
					else if ( AxisExists( _spec[i] ) > 1 )
						return false;
					else if ( _spec[i].SensorName == null )
						return false;
					else if ( _spec[i].AxisName == null )
						return false;
					}
				return true;
				}
			}
		/// <summary>
		/// Try to create a path for each of log files
		/// </summary>
		/// <returns>True if all directories got created.</returns>
		public bool CreatePaths ()
			{
			if ( axisCnt > 0 )
				{
				for ( int i = 0; i < axisCnt; i++ )
					{
					try
						{
						// Joined path may not be valid, thus Directory.CreateDirectory may throw an exception.
						if ( !Directory.Exists( _logPathRoot + Path.GetDirectoryName( _spec[i].LogFilePath ) ) )
							Directory.CreateDirectory( _logPathRoot + Path.GetDirectoryName( _spec[i].LogFilePath ) );
						}
					catch
						{
						// The first failure stops the loop. Directories created for earlier axes
						// are left in place.
						return false;
						}
					}
				return true;
				}
			else
				return false;
			}
		}
	}
