/*
 * A console program that copies last year's data into this year's database. Main asks two yes/no
 * questions, then gives each chosen job its own Start. The IT job reads DbConfig and turns on
 * autocommit for the shared executor. It then drops and integrity-checks the cs0708 schema,
 * confirms last year's schema exists and checks that last year's library DLL is version 1.6.20.0.
 * Only then does it run the Migrate steps in a fixed order. The FA job skips those checks and runs
 * a single Migrate call. Errors are printed to the console and not rethrown.
 */
using System;
using System.Reflection;
using cyraVel.Common0708;
using cyraVel.Library0708;
using cyraVel.Migrate0708;
using PrevYearSchema = cyraVel.Library.cs0607;

using DataSet=System.Data.DataSet;
using cs_Fa.Library0708;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Migration
{
	
	class Start
	{
		private static log4net.ILog sLogger = log4net.LogManager.GetLogger(typeof(Start));
		private ServerState mServerState = ServerState.Initialising;
		public ServerState ServerStatus { get { return mServerState; } }
		/// <summary>
		/// Executor shared by the whole run: a setup method assigns it, and StartMigration and
		/// StartMigrationFa read it, so one of the setup methods must run before either of them.
		/// </summary>
		private iExecutor exe;

		private DbConfig mDbConfig;
		public DbConfig DbConfig { get { return mDbConfig; } }

		private ExecutorFactory mFactory;
		/// <summary>
		/// Creates the factory on the first call from the current DbConfig and reuses it
		/// afterwards, so mDbConfig must already be set when this is first called.
		/// </summary>
		public iExecutor GetExecutor() 
		{
			if (mFactory == null) 
			{
				mFactory = new ExecutorFactory(DbConfig);
			}
			return mFactory.GetExecutor();
		}      

		public void SetupForMigration()
		{

			mDbConfig = UtilsGeneral.DbConfig;
			// Built on its own MysqlExecutor rather than through the factory; it is used only for
			// the previous-year schema lookup below.
			MysqlIntegrity integrity = new MysqlIntegrity(new MysqlExecutor(mDbConfig));
			exe = GetExecutor();
			// Ends any open transaction on the shared executor, then switches it to autocommit, so
			// each migration statement takes effect as it runs.
			exe.Commit();
			exe.ExecuteDefine("set AUTOCOMMIT=1");

			try
			{
				// A second executor, used for the drop, the integrity checks and the rollback; the
				// migration itself runs on exe.
				using (iExecutor executor = GetExecutor()) 
				{
					try 
					{
				
						// Removes any existing cs0708 schema, so the integrity checks below start
						// without one.
						executor.ExecuteDefine("drop schema if exists cs0708");

						System.Console.WriteLine("\n   Database Integrity checking, Please Wait . . .");

						// Two different types are both named cs0708 (Library0708 and cs_Fa), so
						// both must be written out in full.
						executor.IntegrityCheck(typeof(cyraVel.Library0708.cs0708));
						executor.IntegrityCheck(typeof(cs_Fa.Library0708.cs0708));

						System.Console.WriteLine("   Integrity check over . . .\n");

						// The previous year's schema is looked up through the cs0607 type (aliased
						// as PrevYearSchema). Without it there is nothing to copy, so the run ends before
						// any data is moved.
						if (! integrity.IsSchemaExist(typeof(PrevYearSchema)))
						{
							System.Console.WriteLine("The Database for Previous Year does NOT Exist. Exiting ...");
							return;
						}

						// Path is PathBase, then "I" plus ShortYear as a folder, then
						// cyraVel.Library.dll. That is the previous release's library, whose
						// version gates the whole run.
						string filename = Common0708.Constants.PathBase +System.IO.Path.DirectorySeparatorChar + "I" + cyraVel.Common.Constants.ShortYear
							+ System.IO.Path.DirectorySeparatorChar  + "cyraVel.Library.dll";
						
						// A false result covers a wrong version as well as a missing, unreadable
						// or non-assembly file; in every case the run stops before migrating.
						if (!MatchDLLVersion(filename))
						{
							System.Console.WriteLine("Version of Previous Year CYRAVEL s/w does Not Match  !!!");
							System.Console.WriteLine("The LAST Version is : '1.6.20.0'");
							System.Console.WriteLine("");
							System.Console.WriteLine("Please Update SERVER and CLIENT before Migration,  then come back . . .");
							return;
						}

						System.Console.WriteLine(" Starting Migration, Please Wait . . .\n");
						
						exe.Commit();
						StartMigration();
						System.Console.WriteLine("* * * IT Migration Completed Successfully !!\n");
					}
					catch (SqlException ex)
					{
						System.Console.WriteLine("... Error - Sql Exception in Setting up Database", ex);
						System.Console.WriteLine(UtilsErrors.GetAllExceptionInfo(ex));
					    
						try
						{
							executor.Rollback();
						}
						catch	{}
					}  
				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine(UtilsErrors.GetAllExceptionInfo(e));
				System.Console.WriteLine("... Error setting up Database - From SetupForMigration()", e);
			}
		}

		/// <summary>
		/// Runs the same connection setup as SetupForMigration, but with no schema drop, no
		/// integrity check, no previous-schema check and no version check.
		/// </summary>
		public void SetupForMigrationFa()
		{

			mDbConfig = UtilsGeneral.DbConfig;
			MysqlIntegrity integrity = new MysqlIntegrity(new MysqlExecutor(mDbConfig));
			exe = GetExecutor();
			exe.Commit();
			exe.ExecuteDefine("set AUTOCOMMIT=1");

			try
			{
				using (iExecutor executor = GetExecutor()) 
				{
					try 
					{
				
						System.Console.WriteLine("Starting FA Migration, Please Wait . . .");
						
						exe.Commit();
						StartMigrationFa();
						System.Console.WriteLine("* * * Migration Completed Successfully !!    " + System.DateTime.Now.ToString());
					}
					catch (SqlException ex)
					{
						System.Console.WriteLine("... Error - Sql Exception in Setting up Database - FA", ex);
						System.Console.WriteLine(UtilsErrors.GetAllExceptionInfo(ex));
					    
						try
						{
							executor.Rollback();
						}
						catch	{}
					}  
				}
			}
			catch (Exception e)
			{
				System.Console.WriteLine(UtilsErrors.GetAllExceptionInfo(e));
				System.Console.WriteLine("... Error setting up Database - From SetupForMigration() - FA", e);
			}
		}
		
		private bool MatchDLLVersion(string pFileName)
		{
			bool lRetval = false;
			try 
			{
				AssemblyName vAssemblyName = AssemblyName.GetAssemblyName(pFileName);
				System.Console.WriteLine("\n   Previous Year Assembly Version is : " + vAssemblyName.Version.ToString());
				System.Console.WriteLine("   Current Year  Assembly Version is : 1.6.20.0");
				System.Console.WriteLine("");
				lRetval = vAssemblyName.Version.ToString().Equals("1.6.20.0");
			}
			catch (System.IO.FileNotFoundException e) 
			{
				System.Console.WriteLine("The File cannot be Found.\n" + e.ToString());
			}
			catch (System.BadImageFormatException e) 
			{
				System.Console.WriteLine("The File is not an Assembly.\n" + e.ToString());
			}
			catch (System.IO.FileLoadException e) 
			{
				System.Console.WriteLine("The Assembly has already been Loaded.\n" + e.ToString());
			}
			return lRetval;
		}


		public void StartMigration()
		{
			// Asked before any data moves; the answer only decides whether MigrateAnx_Notes runs
			// further down.
			bool vAns = AnsYesNo("Would you like to Pickup Last Year Notes [Y/N] : ");

			Migrate migrate = new Migrate();
			iExecutor pExe = exe;

			// ------------------------------------  CLIENT MASTER STARTS ---------------------

			migrate.MigrateMstClyGrp(pExe, -1);
			System.Console.WriteLine("Group Master, completed . . .");

			migrate.MigrateMstClyOff(pExe, "", true);
			System.Console.WriteLine("Cly Master Office, completed . . .");

			migrate.MigrateMstClyRet(pExe,-1,-1);
			System.Console.WriteLine("Cly Master Return, completed . . .");

			migrate.MigrateMstClyPrsnl(pExe,-1,-1);
			System.Console.WriteLine("Cly Master Personal, completed . . .");

			migrate.MigrateMstClyMisc(pExe,-1,-1);
			System.Console.WriteLine("Cly Master Misc, completed . . .");

			migrate.MigrateMstClyGi(pExe,-1,-1);
			System.Console.WriteLine("Cly Master Gen.Info, completed . . .");

			migrate.MigrateMstClyCtgry(pExe,-1, -1);
			System.Console.WriteLine("Cly Master Category, completed . . .");

			migrate.MigrateMstClyAO(pExe, -1);
			System.Console.WriteLine("Cly Master AO, completed . . .");

			migrate.MigrateMstClyAoN(pExe, -1);
			System.Console.WriteLine("Cly Master AON, completed . . .  (End Cly Master)");


			migrate.MigrateMstAnxNotes(pExe);
			System.Console.WriteLine("Anex Notes Master, completed . . .");

			migrate.MigrateMstPartic(pExe);
			System.Console.WriteLine("Particular Master, completed . . .");

			migrate.MigrateMstStaff(pExe);
			System.Console.WriteLine("Staff Master, completed . . .");

			migrate.MigrateAnx_Hp(pExe,-1,-1);
			System.Console.WriteLine("SOP, completed . . .");

			migrate.MigrateAnxBp(pExe,-1,-1);
			System.Console.WriteLine("Bp-Dprctn., completed . . .");

			migrate.MigrateAnx_Cg(pExe, -1);
			System.Console.WriteLine("CGains - Next Year, completed . . .");

			migrate.MigrateAnx_Ifos(pExe, -1,-1);
			System.Console.WriteLine("IFOS - Nsc Details, completed . . .");

			// Skipped when the user answered N to the notes question.
			if (vAns)
			{
				migrate.MigrateAnx_Notes(pExe, -1);
				System.Console.WriteLine("Anex Notes, completed . . .");
			}

			migrate.MigrateAnx_PrtnrBenf(pExe, -1,-1);
			System.Console.WriteLine("Partner/Beneficiary, completed . . .");

			migrate.MigrateChallans(pExe, -1);
			System.Console.WriteLine("Anex Challans Next Yr.(Advance/Fbt), completed . . .");

			migrate.MigrateUnabsLoss(pExe, -1,-1);
			System.Console.WriteLine("Anex UnAbsorbed Loss, completed . . .");

			migrate.MigrateLibrary(pExe);
			System.Console.WriteLine("Library, completed . . .");

			migrate.MigrateUserParam(pExe);
			System.Console.WriteLine("User Params, completed . . .");

			migrate.MigrateMstSrvcTax(pExe, -1, -1);
			System.Console.WriteLine("Master Service Tax, completed . . .");
		}

		public void StartMigrationFa()
		{
			Migrate migrate = new Migrate();
			iExecutor pExe = exe;

			// ------------------------------------  FA Start ---------------------
			System.Console.WriteLine("FA, starting . . .");

			// The whole FA migration is this single call, made on the shared executor set up by
			// SetupForMigrationFa.
			migrate.MigrateFa(pExe, -1, -1, string.Empty);
			System.Console.WriteLine("FA, completed . . .");
			System.Console.WriteLine("");
		}

		/// <summary>
		/// Reads one character per prompt. Y or y returns true and N or n returns false. Any other
		/// character prints a warning, the ReadLine discards the rest of that line, and the prompt
		/// repeats. A result of -1 from Read also repeats the prompt.
		/// </summary>
		private static bool AnsYesNo (string pMessg) 
		{
		    bool vRetval;

			while (true) 
			{
				System.Console.Write(pMessg);
				int ch = System.Console.Read();
				if (ch == -1)
				{
					continue;
				}

				char vChar = Convert.ToChar(ch);

				if ((vChar == 'Y' || vChar == 'y'))
				{
					vRetval = true;
					break;
				}
				else if ((vChar == 'N' || vChar == 'n'))
				{
					vRetval = false;
					break;
				}
				else
				{
					System.Console.WriteLine("Invalid Entry !!  Please Feed as <Y/N> . . .");
					System.Console.ReadLine();
				}
			}
			// Discards what is left of the answered line, including the newline, so the next
			// prompt reads fresh input. For example, typing "yes" returns true and this call
			// consumes "es".
			System.Console.ReadLine();
			return vRetval;
		}
	}


	class Program
	{
		static void Main(string[] args)
		{
			// Set only after both answers, so the reported time excludes the time spent at the
			// prompts.
			DateTime vBeginTime = default(DateTime);
			try
			{
				bool vQsnIT = AnsYesNo("\n Would you like to Migrate IT Data  [Y/N] : ");
				bool vQsnFa = AnsYesNo("\n Would you like to Migrate FA Data  [Y/N] : ");
				vBeginTime = System.DateTime.Now;
				
				// Each job gets a fresh Start, so the FA job reads DbConfig again and builds its
				// own factory and executor. When both are chosen, IT always runs first.
				if (vQsnIT)
				{
					Start s = new Start();
					s.SetupForMigration();
				}

				if (vQsnFa)
				{
					Start s = new Start();
					s.SetupForMigrationFa();
				}
			  
				System.Console.WriteLine("\n Hit Enter key to FINISH . . .");
				System.Console.ReadLine();

			}
			catch (Exception e)
			{
				System.Console.WriteLine(UtilsErrors.GetAllExceptionInfo(e));
				System.Console.ReadLine();
			}
			finally
			{
				// Runs in finally, so the elapsed time is printed even after an exception.
				System.TimeSpan vCompTime = System.DateTime.Now - vBeginTime;
				System.Console.WriteLine("Migration completed ***, Time : " + vCompTime);
			}
		}
		
		/// <summary>
		/// Behaves the same as Start.AnsYesNo: one character per prompt, the rest of the line
		/// discarded, and a repeat on invalid input.
		/// </summary>
		private static bool AnsYesNo (string pMessg) 
		{
			bool vRetval;

			while (true) 
			{
				System.Console.Write(pMessg);
				int ch = System.Console.Read();
				if (ch == -1)
				{
					continue;
				}

				char vChar = Convert.ToChar(ch);

				if ((vChar == 'Y' || vChar == 'y'))
				{
					vRetval = true;
					break;
				}
				else if ((vChar == 'N' || vChar == 'n'))
				{
					vRetval = false;
					break;
				}
				else
				{
					System.Console.WriteLine("Invalid Entry !!  Please Feed as <Y/N> . . .");
					System.Console.ReadLine();
				}
			}
			System.Console.ReadLine();
			return vRetval;
		}
	}
}
