/*
 * Hands out MySqlConnector connections, commands, adapters and parameters that all share one
 * connection string. Get an instance from ConfigurarConexion. Then create a connection and assign
 * the string with SetConfigurationConnect before opening it. Build a command on it, add
 * parameters, and wrap the command in an adapter for disconnected reads.
 */
using System;
using System.Data;
using System.Data.Common;
using MySqlConnector;

namespace DAL
{
    public class Conexion
    {
        private readonly DbProviderFactory factory = MySqlConnectorFactory.Instance;
        /// <summary>
        /// Set only by ConfigurarConexion; an instance made with new keeps it null, so its
        /// connections get no string.
        /// </summary>
        private string cadenaConexion;

        /// <summary>
        /// The CONEXION environment variable wins; when it is unset, a built-in local connection
        /// string is used.
        /// </summary>
        public static Conexion ConfigurarConexion()
        {
            return new Conexion()
            {
                cadenaConexion = Environment.GetEnvironmentVariable("CONEXION")
                    ?? "Server=localhost;Database=backend;User ID=backend;Password=backend"
            };
        }

        public DbConnection CreateConnection()
        {
            return factory.CreateConnection();
        }

        public void SetConfigurationConnect(DbConnection conexion)
        {
            conexion.ConnectionString = cadenaConexion;
        }

        public DbCommand CreateCommand(string cmdText, DbConnection conexion)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandText = cmdText;
            command.Connection = conexion;
            return command;
        }

        public DbDataAdapter CreateDbAdapter(DbCommand command)
        {
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            return adapter;
        }

        public void CreateParameter(string nombre, SqlDbType tipo, object valor, DbCommand command)
        {
            DbParameter parametro = command.CreateParameter();
            parametro.ParameterName = nombre;
            // Only SqlDbType.Int maps to Int32; every other value, such as VarChar, becomes
            // AnsiString.
            parametro.DbType = tipo == SqlDbType.Int ? DbType.Int32 : DbType.AnsiString;
            parametro.Value = valor;
            command.Parameters.Add(parametro);
        }
    }
}
