/*
 * Makes sure a SQL Server database holds the LorlaliaCalendar and LorlaliaCategory tables,
 * creating both in one transaction when the calendar table is missing. The caller passes in a
 * connection, which is opened here only if it is closed and then closed again afterwards, while an
 * already open connection stays open.
 */
namespace CalendarTray
{
  public class CheckTable
  {
    public void VerifyCalendar(System.Data.SqlClient.SqlConnection workConnection)
    {
      // Records whether this method opened the connection, so the finally block closes only what
      // it opened and a caller's open connection stays usable.
      bool isWorkConnectionOpenFromHere = false;
      if (workConnection.State == System.Data.ConnectionState.Closed)
      {
        workConnection.Open();
        isWorkConnectionOpenFromHere = true;
      }
      // The probe and the creation script share one transaction, so a failed script leaves no
      // half-built tables behind.
      System.Data.SqlClient.SqlTransaction trans = workConnection.BeginTransaction();
      try
      {
        using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand())
        {
          command.Connection = workConnection;
          command.Transaction = trans;
          command.Parameters.Clear();
          // OBJECT_ID yields SQL NULL for an absent object, which ExecuteScalar returns as
          // DBNull.Value; any object id means the table already exists.
          command.CommandText = "SELECT OBJECT_ID(N'[dbo].[LorlaliaCalendar]')";
          // When the probe finds the calendar table, the creation script below does not run.
          if (command.ExecuteScalar() != System.DBNull.Value)
          {
            trans.Commit();
            return;
          }

          // The batch needs dbo.ContoUser with an Id column for the foreign key, and it fails if
          // LorlaliaCategory already exists; either error goes to the rollback below.
          command.CommandText = "CREATE TABLE [dbo].[LorlaliaCalendar](\r\n\t                        [Id] [int] IDENTITY(1,1) NOT NULL,\r\n\t                        [StartDateTime] [datetime] NOT NULL,\r\n\t                        [EndDateTime] [datetime] NULL,\r\n\t                        [Description] [nvarchar](128) NOT NULL,\r\n\t                        [Note] [nvarchar](max) NULL,\r\n\t                        [UserId] [int] NOT NULL,\r\n                         CONSTRAINT [PK_LorlaliaCalendar] PRIMARY KEY CLUSTERED \r\n                        ([Id] ASC\r\n                        )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]\r\n                        ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]\r\n                        ALTER TABLE [dbo].[LorlaliaCalendar]  WITH CHECK ADD  CONSTRAINT [FK_LorlaliaCalendar_ContoUser] FOREIGN KEY([UserId])\r\n                        REFERENCES [dbo].[ContoUser] ([Id])\r\n                        ALTER TABLE [dbo].[LorlaliaCalendar] CHECK CONSTRAINT [FK_LorlaliaCalendar_ContoUser]\r\n\r\n                        CREATE TABLE [dbo].[LorlaliaCategory](\r\n\t                        [Id] [int] IDENTITY(1,1) NOT NULL,\r\n\t                        [Name] [nvarchar](40) NOT NULL,\r\n\t                        [Color] [int] NOT NULL,\r\n                         CONSTRAINT [PK_LorlaliaCategory] PRIMARY KEY CLUSTERED \r\n                        ([Id] ASC\r\n                        )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]\r\n                        ) ON [PRIMARY]";

          command.ExecuteNonQuery();
          trans.Commit();// To apply the change
        }
      }
      catch
      {
        trans.Rollback();// To cancel the change if something goes wrong
        // Rethrowing keeps the original exception and its stack trace for the caller.
        throw;
      }
      finally
      {
        if (isWorkConnectionOpenFromHere)
        {
          workConnection.Close();
        }
      }
    }
  }
}
