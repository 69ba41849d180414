/*
 * Turns a motor speed controller's raw byte log into Session objects and moves those sessions to
 * and from text files. Each Session holds one run's sampled DataPoints, its sample time, reset
 * cause, voltage cutoff and one enable flag per channel. ParseMultiSessionData walks the bytes:
 * runs of 0xff split the runs, and a bitmask at the start of each record says which channel bytes
 * follow, while channels that are not sent keep their last value. StoreMultiSessionFile writes
 * file-level header lines and then calls StoreSessionData for each session, and
 * ParseMultiSessionFile reads that layout back. The encrypted store and parse pair does the same,
 * passing each line through EncrypterDecrypter with the same flag in both directions.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace SelnoMex.Data
{
    /// <summary>
    /// One recorded run. The constructor fixes the derived totals (totalTime, frequency), so
    /// replacing Points or SampleTime afterwards leaves those totals stale.
    /// </summary>
    public class Session
    {        
        /// <summary>
        /// Starts true for every new session and is never changed here.
        /// </summary>
        public bool IsSessionSelected = true;        
        /// <summary>
        /// Seconds between consecutive samples: the constructor multiplies it by the point count to
        /// get totalTime and inverts it to get frequency.
        /// </summary>
        public double SampleTime;
        /// <summary>
        /// Samples in recording order, so point i sits at i * SampleTime.
        /// </summary>
        public DataPoint[] Points;
        /// <summary>
        /// Start and span pairs. ParseMultiSessionData never adds any, so sessions decoded from raw
        /// bytes always carry an empty array here.
        /// </summary>
        public SimpleTimeSpan[] IdleTimes;

        /// <summary>
        /// One-based position of the session among those produced by a single parse.
        /// </summary>
        private int sessionNumber;
        /// <summary>
        /// Run length in whole seconds, rounded from SampleTime * Points.Length in the constructor.
        /// </summary>
        private int totalTime;
        /// <summary>
        /// Samples per second, truncated from 1 / SampleTime.
        /// </summary>
        private int frequency;
        /// <summary>
        /// Reset cause code: 0 to 7 and 255 have names in the properties below, and 254 is what
        /// ResetSourceNumFromEnglishString returns for text it cannot match.
        /// </summary>
        private int resetSourceNum;
        /// <summary>
        /// Only voltageCutoff is assigned by the constructor. currentCutoff and tempCutoff keep
        /// their default 0, so the cutoff block in both stores is written only when voltageCutoff
        /// is non-zero.
        /// </summary>
        private double voltageCutoff;
        private double currentCutoff;
        private double tempCutoff;

        /// <summary>
        /// One flag per column, saying whether the run recorded that channel. Both stores write all
        /// eight as a True/False row in a fixed column order.
        /// </summary>
        private bool voltageEnabled;
        private bool rippleEnabled;
        private bool becEnabled;
        private bool temperatureEnabled;
        private bool throttleEnabled;
        private bool pwmEnabled;
        private bool rpmEnabled;
        private bool motorTempEnabled;
        private bool[] enabledList;

        private TimeScale _timeScale = TimeScale.Seconds;
        /// <summary>
        /// Read only by ToString and written only through SetTimeScale. It decides whether short
        /// runs are labelled in seconds or in minutes.
        /// </summary>
        private TimeScale timeScale = TimeScale.Seconds;

        /// <summary>
        /// Numbering starts at 1, so Voltage = 1, Current = 2, Temperature = 3.
        /// </summary>
        public enum CutoffType { Voltage = 1, Current, Temperature };
        public enum TimeScale { Seconds = 0, Minutes };

        /// <summary>
        /// Name of the reset cause. Unlisted codes become "Unknown (n)", a form that
        /// ResetSourceNumFromEnglishString can turn back into n.
        /// </summary>
        public string ResetSourceUI {
            get {
            if ( resetSourceNum == 0 )      return "MotorStartFail";
            else if ( resetSourceNum == 1 ) return "LowVC";
            else if ( resetSourceNum == 2 ) return "OverCurrent";
            else if ( resetSourceNum == 3 ) return "PropStrike";
            else if ( resetSourceNum == 4 ) return "RadioLoss";
            else if ( resetSourceNum == 5 ) return "EscHiTemp";
            else if ( resetSourceNum == 6 ) return "PartialCurrents";
            else if ( resetSourceNum == 7 ) return "UserValChange";
            else if ( resetSourceNum == 255 ) return "NormalBoot";
            else return "Unknown (" + resetSourceNum + ")";
            }
        }

        /// <summary>
        /// Same names as ResetSourceUI, but with a bare "Unknown" for unlisted codes. The stored
        /// header appends ", code" after this text, so the number survives anyway.
        /// </summary>
        public string ResetSourceEnglish
        {
            get
            {
                if (resetSourceNum == 0) return "MotorStartFail";
                else if (resetSourceNum == 1) return "LowVC";
                else if (resetSourceNum == 2) return "OverCurrent";
                else if (resetSourceNum == 3) return "PropStrike";
                else if (resetSourceNum == 4) return "RadioLoss";
                else if (resetSourceNum == 5) return "EscHiTemp";
                else if (resetSourceNum == 6) return "PartialCurrents";
                else if (resetSourceNum == 7) return "UserValChange";
                else if (resetSourceNum == 255) return "NormalBoot";
                else return "Unknown";
            }

        }

        /// <summary>
        /// One sample with every channel already scaled to display units. Channels that were not
        /// sent in a record hold the value carried forward from earlier records.
        /// </summary>
        public class DataPoint
        {
            public double Bec;
            public double Throttle;
            public double Pwm;
            public double Voltage;
            public double Ripple;
            public double Temperature;
            public double Speed;
            public double MotorTemperature;

            /// <summary>
            /// The value passed as commTime is stored in Speed. ParseMultiSessionData passes its
            /// computed speed here, and the text parsers pass the stored Speed column.
            /// </summary>
            public DataPoint( double thr, double pwm, double volt, double ripple, double bec, double temp, double commTime, double motorTemp )
            {
                Throttle = thr;
                Pwm = pwm;
                Voltage = volt;
                Ripple = ripple;
                Bec = bec;
                Temperature = temp;
                Speed = commTime;
                MotorTemperature = motorTemp;
            }
        }

        /// <summary>
        /// A plain start and length pair. The stores write both values with three decimals.
        /// </summary>
        public class SimpleTimeSpan
        {
            public double Start;
            public double Span;

            public SimpleTimeSpan( double start, double span )
            {
                this.Start = start;
                this.Span = span;
            }
        }

        /// <summary>
        /// Marks a time range where a cutoff of the given CutoffType applied, together with the
        /// threshold Value.
        /// </summary>
        public class CutoffBar
        {
            public double Start;
            public double Span;
            public double Value;
            public CutoffType Type;

            public CutoffBar(double start, double span, double value, CutoffType type)
            {
                this.Start = start;
                this.Span = span;
                this.Value = value;
                this.Type = type;
            }
        }

        //Write out if column header and data column is enabled
        public void StoreSessionData( StreamWriter w )
        {			
            // The parsers treat this prefix as the start of a new session. A SampleTime of 0.1 is
            // written as "0.100".
            w.WriteLine("# Start Of Session - Sample Time: {0}", SampleTime.ToString("0.000"));
            // Writes both the name and the numeric code, e.g. "LowVC, 1". ParseMultiSessionFile
            // reads the text after the comma, so the number, not the name, decides the code on
            // reload.
            w.WriteLine("# Reset Source (Cause of reset):  {0}, {1}", ResetSourceEnglish, resetSourceNum );

            // All three cutoff lines are written together or not at all. The parsers accept each
            // one as optional, checking the prefix before consuming the line.
            if( voltageCutoff != 0 || currentCutoff != 0 || tempCutoff != 0 )
            {
                w.WriteLine("# Voltage Cutoff: {0}", voltageCutoff.ToString("0.00") );
                w.WriteLine("# Current Cutoff: {0}", currentCutoff.ToString("0.0") );
                w.WriteLine("# Temperature Cutoff: {0}", tempCutoff.ToString("0.0") );
            }			

			// All spans go on one line as a flat list: start, span, start, span. For example,
			// (1.5, 2) and (10, 0.5) become "1.500, 2.000, 10.000, 0.500", and the parser rebuilds
			// the pairs by taking the items two at a time.
			w.Write("# Idle Times: ");		
			for ( int i=0; i<IdleTimes.Length; i++ )
			{
				w.Write("{0}, {1}", IdleTimes[i].Start.ToString("0.000"), IdleTimes[i].Span.ToString("0.000") );
				// The separator goes only between pairs, so no trailing comma produces an empty
				// item.
				if ( i < IdleTimes.Length-1 ) w.Write(", ");
			}
			// Ends the idle line even when there are no spans, so the parser always finds the
			// prefix line followed by the column-name row.
			w.WriteLine();

			//Write out if header and data column is enabled
            w.WriteLine( "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}",
                "Throttle".PadRight(12),
                "Power-Out".PadRight(12),
                "Voltage".PadRight(12),
                "Ripple".PadRight(12),
                "BEC".PadRight(12),
                "Temperature".PadRight(12),
                "Speed".PadRight(12),
                "Motor Temp".PadRight(12) ); 

            // Flags come from bool.ToString ("True"/"False") and are read back with bool.Parse in
            // the same column order. Speed is written from rpmEnabled.
            w.WriteLine( "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}",
                    throttleEnabled.ToString().PadRight(12),
                    pwmEnabled.ToString().PadRight(12),
                    voltageEnabled.ToString().PadRight(12),
                    rippleEnabled.ToString().PadRight(12),
                    becEnabled.ToString().PadRight(12),
                    temperatureEnabled.ToString().PadRight(12),
                    rpmEnabled.ToString().PadRight(12),                    
                    motorTempEnabled.ToString().PadRight(12));
					
			// Each field is padded to 12 characters and the parsers trim it again. Speed and
			// MotorTemperature are rounded to whole numbers here, so those decimals are lost on a
			// save and reload.
			foreach ( DataPoint p in Points )
			{
                w.WriteLine("{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}",
                    p.Throttle.ToString("0.0000").PadRight(12),
                    p.Pwm.ToString("0.000").PadRight(12),
                    p.Voltage.ToString("0.00").PadRight(12),
                    p.Ripple.ToString("0.000").PadRight(12),
                    p.Bec.ToString("0.00").PadRight(12),
                    p.Temperature.ToString("0.0").PadRight(12),
                    p.Speed.ToString("0").PadRight(12),
                    p.MotorTemperature.ToString("0").PadRight(12));
			}
		}

		/// <summary>
		/// Writes the file-level header lines and then every session in array order. A value of -1
		/// for numPoles, gearRatio or kv means the line is left out.
		/// </summary>
		public static void StoreMultiSessionFile( StreamWriter w, Session[] sessions, string notes, 
                                                    string esc, int numPoles, double gearRatio, int kv )
		{
			// notes must not be null. Splitting on '\n' and trimming each piece drops any '\r',
			// and an empty note still writes one "# Note - " line.
			string[] nts = notes.Split('\n');
			foreach ( string nt in nts )
				w.WriteLine("# Note - " + nt.Trim() );

			if ( esc != null && !esc.Equals("") )
			{
				w.WriteLine("# ESC - " + esc );
			}

			if ( numPoles != -1 )
			{
				w.WriteLine("# Poles - " + numPoles.ToString() );
			}

			if ( gearRatio != -1 )
			{
				w.WriteLine("# Gear Ratio - " + gearRatio.ToString() );
			}

			if ( kv != -1 )
			{
				w.WriteLine("# KV - " + kv.ToString() );
			}

			// Starts with "#" and matches none of the parser's prefixes, so ParseMultiSessionFile
			// ignores it on reload.
			w.WriteLine("# Graph Data - {0} Sessions - Saved {1}", sessions.Length, DateTime.Now.ToLongDateString() );
			foreach ( Session s in sessions )
			{
				s.StoreSessionData( w );
			}
		}

        /// <summary>
        /// Any exception, including an out-of-range sessionNum, is reported through Debug.WriteLine
        /// and passed on to the caller; rows already written stay in the stream.
        /// </summary>
        public static void ExportSingleSessionFile(StreamWriter w, Session[] sessions, int sessionNum, bool convertToMetric)
        {
            try
            {
                sessions[sessionNum].ExportSingleRunData(w, convertToMetric);
            }
            catch (Exception e)
            {
                Debug.WriteLine("Invalid run, cancelling export");
                throw;
            }
        }


        /// <summary>
        /// Writes a reduced six-column table meant for viewing outside the program. It cannot be
        /// read back by the parsers here, because the columns differ and there are no "#" header
        /// lines.
        /// </summary>
        public void ExportSingleRunData(StreamWriter w, bool convertMetric)
        {
            w.WriteLine("{0}, {1}, {2}, {3}, {4}, {5}",
                "Throttle".PadRight(12),
                "Voltage".PadRight(12),
                "BEC".PadRight(12),
                "ESC Temp".PadRight(12),
                "RPM".PadRight(12),
                "Motor Temp".PadRight(12));

            // Both temperatures pass through ConvertTemps with convertMetric, so the units of the
            // written values depend on that flag.
            ConvertTemps convert = new ConvertTemps();

            foreach (DataPoint p in Points)
            {
                double temp = convert.convertEscTempDatapoint(p.Temperature, convertMetric);
                double motorTemp = convert.convertMotorTempDatapoint(p.MotorTemperature, convertMetric);

                // Recentres throttle so that 1.5 maps to 0. For example, 2.0 gives (0.5 * 200) =
                // 100 and 1.0 gives -100.
                double throt = (p.Throttle - 1.5) * 200;

                w.WriteLine("{0}, {1}, {2}, {3}, {4}, {5}",
                    throt.ToString("0.0000").PadRight(12),
                    p.Voltage.ToString("0.00").PadRight(12),
                    p.Bec.ToString("0.00").PadRight(12),
                    temp.ToString("0.0").PadRight(12),
                    p.Speed.ToString("0").PadRight(12),
                    motorTemp.ToString("0.0").PadRight(12));
            }
        }

		/// <summary>
		/// Reads the plain text layout line by line. A session header line closes the session built
		/// so far, and "#" lines set file-level values. Any other line is a data row for the
		/// current session.
		/// </summary>
		public static Session[] ParseMultiSessionFile( StreamReader r, string notes, string esc, 
                                                        int numPoles, double gearRatio, int kv )
		{
			// points and idleTimes collect the session in progress. They are turned into arrays
			// and replaced each time a session is closed.
			System.Collections.ArrayList sessions = new System.Collections.ArrayList();
			System.Collections.ArrayList points = new System.Collections.ArrayList();
			System.Collections.ArrayList idleTimes = new System.Collections.ArrayList();

			int sessionNum = 0;
			double sampleTime = 0.0;
			// Used when no reset line has been read yet. 255 is the code ResetSourceEnglish names
			// "NormalBoot".
			int resetNum = 255;			
			double voltCutoff = 0.0;
			double curCutoff = 0.0;
			double tempCutoff = 0.0;

			bool throtEnab = false, pwmEnab = false, voltEnab = false, ripEnab = false, becEnab = false, 
                tempEnab = false, timingEnab = false, motorTempEnab = false;
			notes = "";
			esc = "";
			numPoles = -1;
			gearRatio = -1;
			kv = -1;

			string line;
			// A session closes only when the next header arrives or the input ends, so a header
			// with no data rows after it produces no session.
			while ( ( line = r.ReadLine() ) != null )
			{
				if ( line.StartsWith("# Start Of Session - Sample Time: ") )
				{
					// Start of a new session, which means the last session finished.
					// Create a session with the old data, add the last stuff, and prepare for the new stuff
					if ( points.Count > 0 )
					{
						// Sessions are numbered from 1 in file order. The pre-increment happens
						// only when a session is actually created.
						Session ses = new Session( ++sessionNum, sampleTime, resetNum, voltCutoff, 
                            voltEnab, ripEnab, becEnab, tempEnab, throtEnab, pwmEnab, timingEnab,
                            motorTempEnab, (DataPoint[])( points.ToArray( typeof(DataPoint) ) ), 
							(SimpleTimeSpan[])( idleTimes.ToArray( typeof(SimpleTimeSpan) ) ) );
						sessions.Add( ses );
						// Fresh lists for the next session, so its rows don't mix with the session
						// just created.
						points = new System.Collections.ArrayList();
						idleTimes = new System.Collections.ArrayList();
					}

					// Now load the new session; a run without cutoff lines has no cutoffs
					voltCutoff = curCutoff = tempCutoff = 0.0;
					sampleTime = double.Parse( line.Substring( 34 ).Trim() );
					// The reset line must come right after the sample time line. Substring(34)
					// skips the fixed "# Reset Source (Cause of reset):  " prefix.
					line = r.ReadLine();
					line = line.Substring( 34 ).Trim();
                    // For "LowVC, 1" the comma branch of ResetSourceNumFromEnglishString returns
                    // 1.
                    resetNum = ResetSourceNumFromEnglishString(line);

                    // Each optional cutoff block consumes its line and reads the next one only
                    // when its prefix matches, so a missing line leaves the current line for the
                    // next check.
                    line = r.ReadLine();
					if ( line.StartsWith("# Voltage Cutoff: ") )
					{
						line = line.Substring( "# Voltage Cutoff: ".Length );
						voltCutoff = double.Parse( line );
						line = r.ReadLine();
					}

					if ( line.StartsWith("# Current Cutoff: ") )
					{
						line = line.Substring( "# Current Cutoff: ".Length );
						// Also accepts the literal text "Infinity" besides an ordinary number.
						if ( line == "Infinity" )curCutoff = double.PositiveInfinity;
						else curCutoff = double.Parse( line );
						line = r.ReadLine();
					}

					if ( line.StartsWith("# Temperature Cutoff: ") )
					{
						line = line.Substring( "# Temperature Cutoff: ".Length );
						tempCutoff = double.Parse( line );
						line = r.ReadLine();
					}

					// Pairs the items two at a time and drops a trailing odd item. For "1.500,
					// 2.000" this gives one span (1.5, 2.0). For an empty list, the single empty
					// item never enters the loop.
					if ( line.StartsWith("# Idle Times: ") )
					{
						line = line.Substring("# Idle Times: ".Length );
						string[] items = line.Split(',');
						for ( int j=0; j<items.Length-1; j+=2 )
						{
							SimpleTimeSpan span = new SimpleTimeSpan( double.Parse( items[j] ), double.Parse( items[j+1] ) );
							idleTimes.Add( span );
						}
						// Discards the column-name row, so the read below lands on the True/False
						// flag row.
						r.ReadLine();
					}

                    if ((line = r.ReadLine()) != null)
                    {
                        string[] parts = line.Split(',');
                        // The column order matches StoreSessionData: throttle, power-out, voltage,
                        // ripple, BEC, temperature, speed, and then the optional motor
                        // temperature.
                        throtEnab = bool.Parse(parts[0].Trim());
                        pwmEnab = bool.Parse(parts[1].Trim());
                        voltEnab = bool.Parse(parts[2].Trim());
                        ripEnab = bool.Parse(parts[3].Trim());
                        becEnab = bool.Parse(parts[4].Trim());
                        tempEnab = bool.Parse(parts[5].Trim());
                        // The speed column flag is kept as timingEnab and becomes rpmEnabled
                        // through the constructor.
                        timingEnab = bool.Parse(parts[6].Trim());
                        //Adhoc addition of compatibility with data files that do not have motor enabled
                        if (parts.Length >= 8) motorTempEnab = bool.Parse(parts[7].Trim());
                    }
                }
				else if ( line.StartsWith("# Note") )
				{
					// Note lines are joined with CRLF. The trailing break is trimmed once the
					// whole file has been read.
					notes = notes + line.Substring("# Note - ".Length).Trim() + "\r\n";
				}
				else if ( line.StartsWith("# ESC") )
				{
					esc = line.Substring("# ESC - ".Length).Trim();
				}
				else if ( line.StartsWith("# Poles") )
				{
					// The uppercase literal is used only for its length, which equals that of "#
					// Poles - ", so the number starts right after the label. The same holds for
					// the gear ratio and KV lines below.
					numPoles = short.Parse( line.Substring("# POLES - ".Length).Trim() );
				}
				else if ( line.StartsWith("# Gear Ratio") )
				{
					gearRatio = double.Parse( line.Substring("# GEAR RATIO - ".Length).Trim() );
				}
				else if ( line.StartsWith("# KV") )
				{
					kv = short.Parse( line.Substring("# KV - ".Length).Trim() );
				}
				else if ( !line.StartsWith("#") )
				{
					// A line that doesn't start with a # should have data, parse it out
					string[] parts = line.Split(',');
					// Needs at least seven comma-separated fields. Motor temperature is read from the
					// eighth and is 0.0 in rows of files written without it.
					DataPoint p = new DataPoint( double.Parse( parts[0].Trim() ),
                        double.Parse(parts[1].Trim()),
						double.Parse( parts[2].Trim() ), 
						double.Parse( parts[3].Trim() ), double.Parse( parts[4].Trim() ), 
						double.Parse( parts[5].Trim() ), double.Parse( parts[6].Trim() ) ,
						parts.Length >= 8 ? double.Parse( parts[7].Trim() ) : 0.0 );
					points.Add( p );
				}
			}

			// Closes the last session. A file with no data rows yields an empty array.
			if ( points.Count > 0 )
			{
				// We have finished reading in, so write any left over sessions
				Session ses = new Session(++sessionNum, sampleTime, resetNum, voltCutoff, voltEnab, 
                    ripEnab, becEnab, tempEnab, throtEnab, pwmEnab, timingEnab,
                    motorTempEnab, (DataPoint[])( points.ToArray( typeof(DataPoint) ) ), 
					(SimpleTimeSpan[])( idleTimes.ToArray( typeof(SimpleTimeSpan) ) ) );
				sessions.Add( ses );
			}

			// Trims the trailing CRLF from the collected notes and reports them through
			// Debug.WriteLine.
			if ( notes.Trim().Length > 0 )
			{
				notes = notes.Trim();
				Debug.WriteLine("Notes: " + notes);
			}

			// Return the array of sessions.
			return (Session[]) sessions.ToArray( typeof(Session) );
		}

        //Store encrypted session data
        public void StoreEncryptedSessionData(StreamWriter w)
        {
            // Same content and order as StoreSessionData, minus the reset line, with labels that
            // have no "# " and fields that are not padded. Every piece of text goes through
            // Encrypt with isRevGraph true, the flag ParseEncryptedMultiSessionFile passes to
            // Decrypt.
            bool isRevGraph = true;

            string lineOne = "Start Of Run Sample Time: {0}";
            string formatted = "";

            formatted = SampleTime.ToString("0.000");

            // The line is formatted first and then encrypted as a whole, so the parser can check
            // the prefix only after decrypting.
            lineOne = String.Format(lineOne, formatted);
            string encLineOne = EncrypterDecrypter.Encrypt(lineOne, isRevGraph);
            w.WriteLine(encLineOne);
            // Reused for each idle pair so a single format call fills both placeholders.
            string[] parameters = new string[2];
		
			if( voltageCutoff != 0 || currentCutoff != 0 || tempCutoff != 0 )
			{
                string lineTwo = "Voltage Cutoff: {0}";
                formatted = "";
                formatted = voltageCutoff.ToString("0.00");

                lineTwo = String.Format(lineTwo, formatted);
                string encLineTwo = EncrypterDecrypter.Encrypt(lineTwo, isRevGraph);
                w.WriteLine(encLineTwo);
                string lineThree = "Current Cutoff: {0}";
                formatted = "";
                formatted = currentCutoff.ToString("0.0");
                lineThree = String.Format(lineThree, formatted);
                string encLineThree = EncrypterDecrypter.Encrypt(lineThree, isRevGraph);
                w.WriteLine(encLineThree);
                string lineFour = "Temperature Cutoff: {0}";

                formatted = "";
                formatted = tempCutoff.ToString("0.0");
                lineFour = String.Format(lineFour, formatted);
                string encLineFour = EncrypterDecrypter.Encrypt(lineFour, isRevGraph);
                w.WriteLine(encLineFour);
			}			

			// The prefix and every pair, separated as in the plain store, are encrypted together as
			// one line, which the parser decrypts whole and splits on the commas.
			string idleLine = "Idle Times: ";
			for ( int i=0; i<IdleTimes.Length; i++ )
			{
				string pairText = "{0}, {1}";
                parameters[0] = IdleTimes[i].Start.ToString("0.000");
                parameters[1] = IdleTimes[i].Span.ToString("0.000");
                pairText = String.Format(pairText, parameters);
                idleLine += pairText;
                if (i < IdleTimes.Length - 1) idleLine += ", ";
			}
            string encIdleLine = EncrypterDecrypter.Encrypt(idleLine, isRevGraph);
            w.Write(encIdleLine);
			// Ends the idle line. The parser skips the following row, the column names, without
			// reading it.
			w.WriteLine();

			//Write out if header and data column is enabled
			//Instead of writing Header/Disabled for each column, write
			//it to 1 row and have the data follow each column. We have space.
			string dataColumns = "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}";
            string[] tempDataColumns = new String[8];
            tempDataColumns[0] = "Throttle";
            tempDataColumns[1] = "Power-Out";
            tempDataColumns[2] = "Voltage";
            tempDataColumns[3] = "Ripple";
            tempDataColumns[4] = "BEC";
            tempDataColumns[5] = "Temperature";
            tempDataColumns[6] = "RPM";
            tempDataColumns[7] = "Motor Temp";
            // Column names in the same order as the flag row and data rows below. The parser skips
            // this row rather than reading it.
            dataColumns = String.Format(dataColumns, tempDataColumns);
            string encDataColumns = EncrypterDecrypter.Encrypt(dataColumns, isRevGraph);
            w.WriteLine(encDataColumns);

			string headerColumns = "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}";
            tempDataColumns[0] = ( throttleEnabled.ToString() );
            tempDataColumns[1] = ( pwmEnabled.ToString() );
            tempDataColumns[2] = ( voltageEnabled.ToString() );
            tempDataColumns[3] = ( rippleEnabled.ToString() );
            tempDataColumns[4] = ( becEnabled.ToString() );
            tempDataColumns[5] = ( temperatureEnabled.ToString() );
            tempDataColumns[6] = ( rpmEnabled.ToString() );
            tempDataColumns[7] = ( motorTempEnabled.ToString() );
            // bool.ToString gives "True"/"False", which the parser reads back with bool.Parse in
            // this order.
            headerColumns = String.Format(headerColumns, tempDataColumns);
            string encHeaderColumns = EncrypterDecrypter.Encrypt(headerColumns, isRevGraph);
            w.WriteLine(encHeaderColumns);
			
			// All eight values are written, including motor temperature, and the encrypted parser
			// requires all eight.
			foreach ( DataPoint p in Points )
			{			
                string pointOutput = "{0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}";
                tempDataColumns[0] = (p.Throttle.ToString("0.0000"));
                tempDataColumns[1] = (p.Pwm.ToString("0.000"));
                tempDataColumns[2] = (p.Voltage.ToString("0.00"));
                tempDataColumns[3] = (p.Ripple.ToString("0.000"));
                tempDataColumns[4] = (p.Bec.ToString("0.00"));
                tempDataColumns[5] = (p.Temperature.ToString("0.0"));
                tempDataColumns[6] = (p.Speed.ToString("0"));
                tempDataColumns[7] = (p.MotorTemperature.ToString("0"));
                pointOutput = String.Format(pointOutput, tempDataColumns);
                string encPointOutput = EncrypterDecrypter.Encrypt(pointOutput, isRevGraph);
                w.WriteLine(encPointOutput);
			}
		}

		/// <summary>
		/// Encrypted counterpart of StoreMultiSessionFile, with a Units line in place of the gear
		/// ratio. gearR is fixed at -1 here, so the Gear Ratio line is always skipped.
		/// </summary>
		public static void StoreEncryptedMultiSessionFile(StreamWriter w, Session[] sessions, string notes,
                                                            string esc, int numPoles, int units, int kv)
		{
            bool isRevGraph = true;
            string encText = "";
            double gearR = -1;
            // notes must not be null. Each piece is trimmed and gets its own encrypted "Notes: "
            // line.
            string[] nts = notes.Split('\n');
			foreach ( string nt in nts ) {
                encText = "Notes: " + nt.Trim();
                encText = EncrypterDecrypter.Encrypt(encText, isRevGraph);
                w.WriteLine(encText);
            }
			if ( esc != null && !esc.Equals("") )
			{
                // The two spaces after the colon are harmless: the parser cuts "ESC: ".Length
                // characters and then trims.
                encText = "ESC:  " + esc;
                encText = EncrypterDecrypter.Encrypt(encText, isRevGraph);
                w.WriteLine(encText);
			}

			if ( numPoles != -1 )
			{
                encText = "Poles:  " + numPoles.ToString();
                encText = EncrypterDecrypter.Encrypt(encText, isRevGraph);
                w.WriteLine(encText);
			}

            if (units != -1)
            {
                encText = "Units:  " + units.ToString();
                encText = EncrypterDecrypter.Encrypt(encText, isRevGraph);
                w.WriteLine(encText);
            }

            if (gearR != -1)
			{
                encText = "Gear Ratio:  " + gearR.ToString();
                encText = EncrypterDecrypter.Encrypt(encText, isRevGraph);
                w.WriteLine(encText);
			}

			if ( kv != -1 )
			{
                encText = "KV:  " + kv.ToString();
                encText = EncrypterDecrypter.Encrypt(encText, isRevGraph);
                w.WriteLine(encText);
			}

			foreach ( Session s in sessions )
			{
				s.StoreEncryptedSessionData( w );
			}
		}


		/// <summary>
		/// Reads the layout written by StoreEncryptedMultiSessionFile, decrypting every line before
		/// matching its prefix. Any decrypted line that matches no prefix is taken as an
		/// eight-column data row.
		/// </summary>
		public static Session[] ParseEncryptedMultiSessionFile( StreamReader r, string notes, string esc, 
                                                                out int numPoles, out int units, int kv )
		{
            bool isRevGraph = true;
            System.Collections.ArrayList sessions = new System.Collections.ArrayList();
			System.Collections.ArrayList points = new System.Collections.ArrayList();
			System.Collections.ArrayList idleTimes = new System.Collections.ArrayList();

			int sessionNum = 0;
			double sampleTime = 0.0;
			// No reset line is ever written in encrypted files, so every session parsed here keeps
			// this value of 255.
			int resetNum = 255;			
			double voltCutoff = 0.0;
			double curCutoff = 0.0;
			double tempCutoff = 0.0;

            bool throtEnab = false, pwmEnab = false, voltEnab = false, ripEnab = false, becEnab = false,
                tempEnab = false, timingEnab = false, motorTempEnab = false;
			notes = "";
			esc = "";
			numPoles = -1;
            units = -1;
            kv = -1;

			string line;
            string decLine;
			while ( ( line = r.ReadLine() ) != null )
			{
                // Decryption runs before any prefix test, so every line in the file must decrypt
                // with the same isRevGraph flag.
                decLine = EncrypterDecrypter.Decrypt(line, isRevGraph);
                if (decLine.StartsWith("Start Of Run Sample Time: "))
				{
					// Start of a new session, which means the last session finished.
					// Create a session with the old data, add the last stuff, and prepare for the new stuff
					if ( points.Count > 0 )
					{
                        Session ses = new Session(++sessionNum, sampleTime, resetNum, voltCutoff,
                        voltEnab, ripEnab, becEnab, tempEnab, throtEnab, pwmEnab, timingEnab,
                        motorTempEnab, (DataPoint[])(points.ToArray(typeof(DataPoint))),
                        (SimpleTimeSpan[])(idleTimes.ToArray(typeof(SimpleTimeSpan))));
						sessions.Add( ses );
						points = new System.Collections.ArrayList();
						idleTimes = new System.Collections.ArrayList();
					}

					// Now load the new session; a run without cutoff lines has no cutoffs
					voltCutoff = curCutoff = tempCutoff = 0.0;
					sampleTime = double.Parse(decLine.Substring( 25 ).Trim() );
					// The cutoff block comes straight after the sample line because no reset line
					// is stored.
					line = r.ReadLine();
                    decLine = EncrypterDecrypter.Decrypt(line, isRevGraph);

                    if (decLine.StartsWith("Voltage Cutoff: "))
					{
                        decLine = decLine.Substring("Voltage Cutoff: ".Length);
                        voltCutoff = double.Parse(decLine);
						line = r.ReadLine();
                        decLine = EncrypterDecrypter.Decrypt(line, isRevGraph);
                    }

                    if (decLine.StartsWith("Current Cutoff: "))
					{
                        decLine = decLine.Substring("Current Cutoff: ".Length);
                        if (decLine == "Infinity") curCutoff = double.PositiveInfinity;
                        else curCutoff = double.Parse(decLine);
						line = r.ReadLine();
                        decLine = EncrypterDecrypter.Decrypt(line, isRevGraph);
                    }

                    if (decLine.StartsWith("Temperature Cutoff: "))
					{
                        decLine = decLine.Substring("Temperature Cutoff: ".Length);
                        tempCutoff = double.Parse(decLine);
						line = r.ReadLine();
                        decLine = EncrypterDecrypter.Decrypt(line, isRevGraph);
                    }

                    if (decLine.StartsWith("Idle Times: "))
					{
                        decLine = decLine.Substring("Idle Times: ".Length);
                        string[] items = decLine.Split(',');
						for ( int j=0; j<items.Length-1; j+=2 )
						{
							SimpleTimeSpan span = new SimpleTimeSpan( double.Parse( items[j] ), 
								double.Parse( items[j+1] ) );
							idleTimes.Add( span );
						}
						// Discards the column-name row so that the flag row is read next.
						r.ReadLine();
					}
                    if ((line = r.ReadLine()) != null)
                    {
                        // Unlike the plain parser, this one needs all eight flag fields.
                        // StoreEncryptedSessionData always writes eight.
                        decLine = EncrypterDecrypter.Decrypt(line, isRevGraph);
                        string[] parts = decLine.Split(',');
                        throtEnab = bool.Parse(parts[0].Trim());
                        pwmEnab = bool.Parse(parts[1].Trim());
                        voltEnab = bool.Parse(parts[2].Trim());
                        ripEnab = bool.Parse(parts[3].Trim());
                        becEnab = bool.Parse(parts[4].Trim());
                        tempEnab = bool.Parse(parts[5].Trim());
                        timingEnab = bool.Parse(parts[6].Trim());
                        motorTempEnab = bool.Parse(parts[7].Trim());
                    }
                }
                else if (decLine.StartsWith("Notes:"))
                {
                    // Note lines are joined with CRLF and trimmed once after the loop.
                    notes = notes + decLine.Substring("Notes: ".Length).Trim() + "\r\n";
                }
                else if (decLine.StartsWith("ESC"))
                {
                    // The prefix is cut by the length of "ESC: " and then trimmed, which also
                    // removes the second space the store writes.
                    esc = decLine.Substring("ESC: ".Length).Trim();
                }
                else if (decLine.StartsWith("Poles"))
                {
                    // "POLES: " has the same length as "Poles: ", so only the number is left to
                    // parse.
                    numPoles = short.Parse(decLine.Substring("POLES: ".Length).Trim());
                }
                else if (decLine.StartsWith("Units"))
                {
                    // Units is returned through the out parameter, with -1 when no Units line was
                    // present.
                    units = short.Parse(decLine.Substring("UNITS: ".Length).Trim());
                }
                else if (decLine.StartsWith("Gear Ratio"))
                {
                    double gearRatio = short.Parse(decLine.Substring("GEAR RATIO: ".Length).Trim());
                }
                else if (decLine.StartsWith("KV"))
                {
                    kv = short.Parse(decLine.Substring("KV: ".Length).Trim());
                }
                else
                {
					// A line that doesn't start with should have data, parse it out
					string[] parts = decLine.Split(',');
					// Needs eight fields, with motor temperature last. The column-name row never
					// reaches this branch because the session header block skips it.
					DataPoint p = new DataPoint( double.Parse( parts[0].Trim() ), 
						double.Parse( parts[1].Trim() ), 
						double.Parse( parts[2].Trim() ), double.Parse( parts[3].Trim() ), 
						double.Parse( parts[4].Trim() ), double.Parse( parts[5].Trim() ),
                        double.Parse(parts[6].Trim()), double.Parse(parts[7].Trim()));
					points.Add( p );
				}
			}
			// Closes the last session after the input ends.
			if ( points.Count > 0 )
			{
				// We have finished reading in, so write any left over sessions
                Session ses = new Session(++sessionNum, sampleTime, resetNum, voltCutoff,
                voltEnab, ripEnab, becEnab, tempEnab, throtEnab, pwmEnab, timingEnab,
                motorTempEnab, (DataPoint[])(points.ToArray(typeof(DataPoint))),
                (SimpleTimeSpan[])(idleTimes.ToArray(typeof(SimpleTimeSpan))));
				sessions.Add( ses );
			}

			if ( notes.Trim().Length > 0 )
			{
				notes = notes.Trim();
				Debug.WriteLine("Notes: " + notes);
			}

			// Return the array of sessions.
			return (Session[]) sessions.ToArray( typeof(Session) );
		}
       
        public static void GraphMultiSessionData(Session[] sessions)
        {
        }

        /// <summary>
        /// Label for the run list. With the Seconds scale and totalTime 45 it gives "Run 2, 45
        /// Sec". With totalTime 150, or with the Minutes scale, it gives "Run 2, 2.50 Min".
        /// </summary>
        public override string ToString()
		{
			if ( timeScale == TimeScale.Seconds && totalTime < 60 ) {
                // Reads the live keyboard state, so while Control is held the label shows the
                // reset cause instead of the run number. A list repainted at that moment shows the
                // other form.
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    return ResetSourceEnglish + ", " + totalTime + " Sec";
                }
                else
                {
                    return "Run " + sessionNumber + ", " + totalTime + " Sec";
                }
            }
			else
			{
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    return ResetSourceEnglish + ", " + (totalTime / 60.0).ToString("0.00") + " Min";
                }
                else
                {
                    return "Run " + sessionNumber + ", " + (totalTime / 60.0).ToString("0.00") + " Min";
                }
			}
		}

		public bool IsThrottleEnabled()
		{
			return throttleEnabled;
		}

		public  bool IsPwmEnabled()
		{
			return pwmEnabled;
		}

		public  bool IsVoltageEnabled()
		{
			return voltageEnabled;
		}

		public  bool IsRippleEnabled()
		{
			return rippleEnabled;
		}

		public  bool IsBecEnabled()
		{
			return becEnabled;
		}

		/// <summary>
		/// Returns the flag for the Temperature column, which holds the controller temperature.
		/// </summary>
		public  bool IsEscTempEnabled()
		{
			return temperatureEnabled;
		}

		/// <summary>
		/// Returns rpmEnabled, which comes from the timing flag pair in the binary header or the
		/// speed column flag in text files.
		/// </summary>
		public  bool IsSpeedEnabled()
		{
			return rpmEnabled;
		}
		public  bool IsMotorTempEnabled()
		{
			return motorTempEnabled;
		}

		public int GetTotalTime()
		{
			return totalTime;
		}

		public double GetSampleTime()
		{
			return SampleTime;
		}

		/// <summary>
		/// Truncated at construction. A SampleTime of 0.3 gives 1 / 0.3 = 3.33, stored as 3.
		/// </summary>
		public int GetFrequency()
		{
			return frequency;
		}

		public int GetResetSource()
		{
			return resetSourceNum;
		}

		/// <summary>
		/// Returns the Points array itself, so changes made by the caller show up in this session.
		/// </summary>
		public DataPoint[] GetDataPoints()
		{
			return Points;
		}

		/// <summary>
		/// Write-only. It changes only the unit ToString picks, not totalTime.
		/// </summary>
		public TimeScale SetTimeScale 
		{ 
			set {
				timeScale = value;
			} 		  
		}

        /// <summary>
        /// p must not be null. With sampTime 0.1 and 123 points, totalTime = (int)(12.3 + 0.5) = 12
        /// and frequency = (int)(1 / 0.1) = 10.
        /// </summary>
        public Session(int num, double sampTime, int resetS, double vCutoff,
            bool voltEnab, bool ripEnab, bool becEnab, bool tempEnab, bool throtEnab,
            bool pwmEnab, bool rpmEnab, bool motorTempEnab,
            DataPoint[] p, SimpleTimeSpan[] idle)
        {
            sessionNumber = num;
            SampleTime = sampTime;			
            resetSourceNum = resetS;
            voltageCutoff = vCutoff;
            throttleEnabled = throtEnab;
            voltageEnabled = voltEnab;
            rippleEnabled = ripEnab;
            becEnabled = becEnab;
            temperatureEnabled = tempEnab;
            pwmEnabled = pwmEnab;
            rpmEnabled = rpmEnab;
            motorTempEnabled = motorTempEnab;
            Points = p;
            IdleTimes = idle;
            // Adding 0.5 before the int cast rounds positive totals to the nearest second instead
            // of truncating.
            totalTime = (int)(sampTime * p.Length + 0.5);
            frequency = (int)(1.0 / sampTime);
        }

        /// <summary>
        /// Decodes the raw log. A run of eight 0xff bytes starts a new session header, and each
        /// record after it carries a bitmask followed by one byte for each channel the mask names.
        /// voltageFactor scales the voltage, ripple and cutoff bytes. The tempB, tempR2 and tempR0
        /// values shape the controller temperature, and the motorTemp values shape the motor
        /// temperature.
        /// </summary>
        public static Session[] ParseMultiSessionData(byte[] data,
            double currentFactor, double voltageFactor, double tempB, double tempR2,
            double motorTempB, double motorTempR2, double motorTempV, double tempR0)
        {
            // A session marker needs eight bytes plus at least one more, so anything shorter can't
            // hold a session and yields an empty array.
            if (data == null || data.Length < 9) return new Session[0];

            System.Collections.ArrayList sessions = new System.Collections.ArrayList();
            System.Collections.ArrayList points = new System.Collections.ArrayList();
            System.Collections.ArrayList idleTimes = new System.Collections.ArrayList();

            int headerMask;
            int resetNum = 255;
            double sampleTime = 0;
            double cutoffVoltage = 0;

            bool ripEnab = false, becEnab = false, tempEnab = false, thrEnab = false, pwmEnab = false,
                timingEnab = false, voltageEnab = false, motorTempEnab = false;

            double curRipple = 0;

            double curThr = 0;
            double curPWM = 0;
            double curVolt = 0;
            double curBec = 0;
            double curTemp = 0;
            double curMotorTemp = 0;
            // The high and low halves of the speed reading are kept separately and OR-ed together
            // for each record.
            int curErpm = 0;
            int curErpmLow = 0;

            // Loop till the end of available data.
            int pos = 0;
            // Format byte that follows the marker. Only 3 is decoded, and any other value ends the
            // parse.
            int blockNum = 0;
            // Every branch leaves pos on the last byte it used, because the shared pos++ at the
            // bottom of the loop moves to the next one.
            while (pos < data.Length)
            {
                // Needs at least one byte after the eight 0xff so the header that follows can be
                // checked.
                if (pos < data.Length - 8 &&
                    data[pos] == 0xff &&
                    data[pos + 1] == 0xff &&
                    data[pos + 2] == 0xff &&
                    data[pos + 3] == 0xff &&
                    data[pos + 4] == 0xff &&
                    data[pos + 5] == 0xff &&
                    data[pos + 6] == 0xff &&
                    data[pos + 7] == 0xff)
                {
                    // Clear things
                    curBec = 0;
                    // Temperatures restart at the fixed value 24.89 rather than 0, and every other
                    // channel restarts at 0, so a new run never inherits values from the last one.
                    curTemp = 24.89;
                    curMotorTemp = 24.89;
                    curErpm = 0;
                    curErpmLow = 0;
                    curRipple = 0;
                    curPWM = 0;
                    curVolt = 0;
                    curThr = 0;
                    //remove [0xff]+
                    while (pos < data.Length && data[pos] == 0xff)
                        pos++;

                    // No old data, prepare to read new data
                    if (pos < data.Length - 5 &&
                        data[pos] == 0x00)
                    {
                        // Header form is 0x00 followed by the block number. Without the 0x00,
                        // blockNum becomes 0 and parsing stops below.
                        pos++;
                        blockNum = data[pos++];
                    }
                    else
                    {
                        blockNum = 0;
                    }
                    // The run that just ended is kept only if it has more than 10 points. Shorter
                    // runs between markers are dropped.
                    if (points.Count > 10)
                    {
                        DataPoint[] pts = (DataPoint[])(points.ToArray(typeof(DataPoint)));
                        SimpleTimeSpan[] spans = (SimpleTimeSpan[])(idleTimes.ToArray(typeof(SimpleTimeSpan)));
                        Session ses = new Session(sessions.Count+1, sampleTime, resetNum,
                            cutoffVoltage, voltageEnab, ripEnab, becEnab, tempEnab, thrEnab, pwmEnab,
                            timingEnab, motorTempEnab, pts, spans);
                        sessions.Add(ses);
                    }
                    // Safe to clear because ToArray has already copied the contents into the new
                    // session's arrays.
                    points.Clear();
                    idleTimes.Clear();

                    // A block number other than 3 stops all decoding, and the rest of the data is
                    // ignored.
                    if (blockNum != 3) break;
                    // Header layout: sample byte, two-byte big-endian enable mask, reset byte,
                    // cutoff byte. A sample byte of 5 gives 5 / 50.0 = 0.1. A mask of 0x43C0
                    // enables BEC (bit 14), ripple (9), power-out (8), throttle (7) and voltage
                    // (6).
                    if (pos < data.Length - 6)
                    {
                        sampleTime = data[pos] / 50.0;
                        headerMask = data[++pos] << 8;
                        headerMask = data[++pos] | headerMask;
                        becEnab = ((headerMask & 1 << 14) == 1 << 14);
                        tempEnab = ((headerMask & 1 << 13) == 1 << 13);
                        motorTempEnab = ((headerMask & 1 << 12) == 1 << 12);
                        // Speed counts as enabled only when both bit 11 and bit 10 are set,
                        // matching the separate high and low speed bytes in each record.
                        timingEnab = ((headerMask & 3 << 10) == 3 << 10);
                        ripEnab = ((headerMask & 1 << 9) == 1 << 9);
                        pwmEnab = ((headerMask & 1 << 8) == 1 << 8);
                        thrEnab = ((headerMask & 1 << 7) == 1 << 7);
                        voltageEnab = ((headerMask & 1 << 6) == 1 << 6);
                        resetNum = data[++pos];
                        // pos now sits on the cutoff byte, and the pos++ at the bottom of the loop
                        // moves past it to the first record.
                        cutoffVoltage = data[++pos] * voltageFactor;
                    }
                    else
                    {
                        break;
                    }
                }
                else if (sampleTime != 0)
                {
                    // We have new data
                    if (pos < data.Length - 8)
                    {
                        //extra check for 8 more ff's ff, we could be on the end of a good block and the beginning of a bad block
                        int count = 0;
                        // Looks up to 16 bytes ahead for eight 0xff in a row. If the eighth is
                        // found at i = 10, the run began at pos + 3. pos is set to pos + 2, and
                        // the pos++ below leaves it on the first 0xff so the marker branch runs
                        // next. Record bytes before the run are dropped.
                        for (int i = 0; i < 16 && pos + i < data.Length; i++)
                        {
                            if (data[pos + i] == 0xff)
                            {
                                count++;
                                if (count == 8)
                                {
                                    //push us past the 8 in a row ff's
                                    pos = pos + i - count;
                                    break;
                                }
                            }
                            else
                            {
                                // Only consecutive 0xff bytes count, so any other byte restarts
                                // the count.
                                count = 0;
                            }
                        }
                        if (count == 8)
                        {
                            // Skip the 0xff
                            pos++;
                            continue;
                        }
                        bool thrc = false, pwmc = false, voltc = false, ripc = false, becc = false, tempc = false,
                            motorTempc = false, erpmc = false, erpmlowc = false;
                        int firstMaskByte;
                        // A first byte with bit 7 set means a two-byte mask. Otherwise the byte is
                        // shifted up alone, as in 0x40 giving 0x4000, which means BEC only.
                        // Voltage and throttle (bits 6 and 7) can therefore appear only in the
                        // two-byte form, such as 0x83 0xC0 giving 0x83C0.
                        if (blockNum == 3)
                        {
                            firstMaskByte = data[pos++];
                            int recordMask = 0;
                            if ((firstMaskByte & 128) == 128)
                            {
                                recordMask = ((firstMaskByte << 8) | data[pos++]);
                            }
                            else
                            {
                                recordMask = firstMaskByte << 8;
                            }
                            becc = ((recordMask & 1 << 14) == 1 << 14);
                            tempc = ((recordMask & 1 << 13) == 1 << 13);
                            motorTempc = ((recordMask & 1 << 12) == 1 << 12);
                            erpmc = ((recordMask & 1 << 11) == 1 << 11);
                            erpmlowc = ((recordMask & 1 << 10) == 1 << 10);
                            ripc = ((recordMask & 1 << 9) == 1 << 9);
                            pwmc = ((recordMask & 1 << 8) == 1 << 8);
                            thrc = ((recordMask & 1 << 7) == 1 << 7);
                            voltc = ((recordMask & 1 << 6) == 1 << 6);
                        }
                        // Values from before this record, used only by the debug report below.
                        double prevBec = curBec;
                        double prevThr = curThr;
                        double prevPwm = curPWM;
                        double prevVolt = curVolt;
                        double prevRipple = curRipple;
                        int prevErpm = curErpm;
                        int prevErpmLow = curErpmLow;
                        double prevTemp = curTemp;
                        double prevMotorTemp = curMotorTemp;
                        // Value bytes must be read in this fixed order: BEC, controller
                        // temperature, motor temperature, speed high, speed low, ripple,
                        // power-out, throttle, voltage. Each is read only if its mask bit is set,
                        // and the others keep their previous values.
                        if (becc)
                        {
                            curBec = data[pos++];
                            // The raw byte is scaled by a fixed constant.
                            curBec *= 0.040028782894736846;
                        }
                        if (tempc)
                        {
                            curTemp = data[pos++];
                            // A reading of 0 is raised to 1 so that the divisions and the
                            // logarithm below stay finite.
                            if (curTemp == 0) curTemp = 1;
                            // With tempB set, the byte (as a fraction of 256 times 3.3) is turned
                            // into a resistance using tempR2. Then R = R0 * e^(B(1/T - 1/298.15))
                            // is solved for T, and 273.15 is subtracted. R0 is 10000 when tempR0
                            // is 0 and 10270 otherwise.
                            if (tempB != 0)
                            {
                                double sensorR0;
                                if (tempR0 == 0)
                                {
                                    sensorR0 = 10000;
                                }
                                else
                                {
                                    sensorR0 = 10270;
                                }
                                curTemp = tempR2 / (3.3 / (curTemp / 256.0 * 3.3) - 1.0);
                                curTemp = tempB / Math.Log(curTemp / (sensorR0 * Math.Pow(Math.E, -tempB / 298.15)), Math.E) - 273.15;
                            }
                            else
                            {
                                // Linear conversion used when tempB is 0. A byte of 128 gives
                                // (1650 - 802) / 2.18 ≈ 389.0.
                                curTemp = (curTemp / 256.0 * 3300 - 802) / 2.18;
                            }
                        }
                        // Same form as the controller conversion, but it uses motorTempV in place
                        // of 3.3 and a fixed R0 of 10000.
                        if (motorTempc && motorTempB != 0)
                        {
                            curMotorTemp = data[pos++];
                            if (curMotorTemp == 0) curMotorTemp = 1;
                            curMotorTemp = motorTempR2 / (motorTempV / (curMotorTemp / 256.0 * 3.3) - 1.0);
                            curMotorTemp = motorTempB / Math.Log(curMotorTemp / (10000 * Math.Pow(Math.E, -motorTempB / 298.15)), Math.E) - 273.15;
                        }
                        // Without motorTempB the byte is still there; it is skipped and the value kept.
                        else if (motorTempc) pos++;
                        // The high byte is shifted into bits 8 to 15 and the low byte fills bits 0
                        // to 7. With high 0x01 and low 0x2C the combined value is 300.
                        if (erpmc) curErpm = data[pos++] << 8;
                        if (erpmlowc) curErpmLow = data[pos++];
                        if (ripc) curRipple = data[pos++] * voltageFactor;
                        // 255 maps to 100, so power-out runs from 0 to 100.
                        if (pwmc) curPWM = data[pos++] / 2.55;
                        // A byte of 0 gives 0.5 and 255 gives about 2.498, which
                        // ExportSingleRunData later recentres around 1.5.
                        if (thrc) curThr = data[pos++] / 127.604167 + 0.5;
                        if (voltc) curVolt = data[pos++] * voltageFactor;
                        double RPM = (curErpm | curErpmLow);
                        // A combined value of 0 or 65535 is taken as zero speed. Any other value
                        // divides the constant, so 300 gives 2.041666666666667e+07 / 300 ≈ 68055.6
                        // and a larger reading gives a smaller speed.
                        if (RPM == 0 || RPM == 65535) RPM = 0;
                        else RPM = 2.041666666666667e+07 / RPM;
                        // When the DataLogParser._debugMode flag is set, prints each channel whose
                        // newly read byte left the value unchanged.
                        if (DataLogParser._debugMode)
                        {
                            if (voltc && curVolt == prevVolt)
                                System.Console.Out.WriteLine("Same volt: " + prevVolt);
                            if (ripc && curRipple == prevRipple)
                                System.Console.Out.WriteLine("Same rip: " + prevRipple);
                            if (becc && curBec == prevBec)
                                System.Console.Out.WriteLine("Same BEC: " + prevBec);
                            if (tempc && curTemp == prevTemp)
                                System.Console.Out.WriteLine("Same temp: " + prevTemp);
                            if (thrc && curThr == prevThr)
                                System.Console.Out.WriteLine("Same throt: " + prevThr);
                            if (pwmc && curPWM == prevPwm)
                                System.Console.Out.WriteLine("Same pwm: " + prevPwm);
                            if (erpmc && curErpm == prevErpm)
                                System.Console.Out.WriteLine("Same erpmhigh: " + prevErpm);
                            if (erpmlowc && curErpmLow == prevErpmLow)
                                System.Console.Out.WriteLine("Same erpmlow: " + prevErpmLow);
                        }
                        // Steps back one byte because the pos++ at the bottom of the loop advances
                        // again, which leaves pos on the next record's first byte.
                        pos--;
                        // Every record adds exactly one point, and channels it did not carry
                        // repeat their last values.
                        DataPoint p = new DataPoint(curThr, curPWM, curVolt, curRipple, curBec, curTemp, RPM, curMotorTemp);
                        points.Add(p);
                    }
                    else
                    {
                        break;
                    }
                }
                // Skip the 0xff
                pos++;
            }

            // The last run is closed under the same more-than-10-points rule used at markers.
            if (points.Count > 10)
            {
                // We have finished reading in, so write any left over sessions
                DataPoint[] pts = (DataPoint[])(points.ToArray(typeof(DataPoint)));
                SimpleTimeSpan[] spans = (SimpleTimeSpan[])(idleTimes.ToArray(typeof(SimpleTimeSpan)));
                Session ses = new Session(sessions.Count+1, sampleTime, resetNum,
                    cutoffVoltage, voltageEnab, ripEnab, becEnab, tempEnab, thrEnab, pwmEnab,
                    timingEnab, motorTempEnab, pts, spans);
                sessions.Add(ses);
            }
            else
            {
                System.Console.Out.WriteLine("Discarding short data run" );
            }
            // The sessions come back in the order their runs appear in the data.
            return (Session[])(sessions.ToArray(typeof(Session)));
        }
        /// <summary>
        /// Turns stored reset text back into a code. Text containing a comma is read as "name,
        /// code" and the code after the last comma wins. Otherwise the name is matched by prefix,
        /// "Unknown (n)" yields n, and unmatched text yields 254.
        /// </summary>
        public static int ResetSourceNumFromEnglishString(String rs)
        {
            if (rs.IndexOf(',') == -1)
            {
                if (rs.StartsWith("MotorStartFail")) return 0;
                else if (rs.StartsWith("LowVC")) return 1;
                else if (rs.StartsWith("OverCurrent")) return 2;
                else if (rs.StartsWith("PropStrike")) return 3;
                else if (rs.StartsWith("RadioLoss")) return 4;
                else if (rs.StartsWith("EscHiTemp")) return 5;
                else if (rs.StartsWith("PartialCurrents")) return 6;
                else if (rs.StartsWith("UserValChange")) return 7;
                else if (rs.StartsWith("NormalBoot")) return 255;
                else if (rs.StartsWith("Unknown"))
                {
                    // Takes the digits between the parentheses, so "Unknown (12)" gives 12.
                    int s = rs.IndexOf("(") + 1;
                    int e = rs.IndexOf(")");
                    rs = rs.Substring(s, e - s);
                    return short.Parse(rs);
                }
                else
                    return 254;
            }
            else
            {
                // For "LowVC, 1" this leaves " 1". short.Parse allows surrounding whitespace by
                // default and returns 1.
                rs = rs.Substring(rs.LastIndexOf(',')+1);
                return short.Parse(rs);
            }
        }
    }
}
