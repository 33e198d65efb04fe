/*
 * Reads and changes rows of the USUARIO table through a Conexion object obtained from
 * Conexion.ConfigurarConexion, which builds the connection, commands, parameters and adapter.
 * Every method makes a fresh connection, passes it to SetConfigurationConnect before any use, and
 * lets a using block dispose it, so no state is shared between calls. Reads either map rows into
 * Usuario objects or fill an in-memory DataSet, while writes bind the Usuario fields as parameters
 * and report success only when exactly one row changed.
 */
using System.Collections.Generic;
using System.Data.Common;
using Entities;
using System.Data;

namespace DAL
{
    public class Dato
    {
        public List<Usuario> ObtenerUsuarios()
        {
            // Stays empty, not null, when the table has no rows.
            List<Usuario> listUsuario = new List<Usuario>();
            string cmdText = "SELECT IDUsuario, NOMBRE, APELLIDO, USUARIO, PWD FROM USUARIO";
            var conn = Conexion.ConfigurarConexion();
            using (DbConnection conexion = conn.CreateConnection())
            {
                // Runs before Open so the connection is set up first, a step repeated in every
                // method here.
                conn.SetConfigurationConnect(conexion);
                conexion.Open();
                DbCommand command;
                command = conn.CreateCommand(cmdText, conexion);
                DbDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // The direct casts throw InvalidCastException if a column holds DBNull, so a
                    // single null NOMBRE aborts the whole read.
                    Usuario user = new Usuario()
                    {
                        Id = (int)reader["IDUsuario"],
                        Nombre = (string)reader["NOMBRE"],
                        Apellido = (string)reader["APELLIDO"],
                        Usuario1 = (string)reader["USUARIO"],
                        Pwd = (string)reader["PWD"]
                    };

                    listUsuario.Add(user);
                }
                conexion.Close();
            }

            return listUsuario;

        }

        //Metodos Conectados
        public bool InsertarUsuarioConectado(Usuario nuevoUsuario)
        {
            // Starts false and only flips when the row count checks out, so an exception from Open
            // or ExecuteNonQuery leaves the method without returning at all.
            bool resultado = false;
            Conexion conn = Conexion.ConfigurarConexion();

            string cmdText = "INSERT INTO USUARIO (NOMBRE,APELLIDO,USUARIO,PWD) VALUES (@Nombre, @Apellido, @Usuario, @Contraseña)";
            using (DbConnection conexion = conn.CreateConnection())
            {
                conn.SetConfigurationConnect(conexion);
                conexion.Open();

                DbCommand command;
                command = conn.CreateCommand(cmdText, conexion);

                // Each parameter name is its cmdText placeholder without the @ prefix; IDUsuario
                // is not bound, so its value comes from the database.
                conn.CreateParameter("Nombre", SqlDbType.VarChar, nuevoUsuario.Nombre,command);
                conn.CreateParameter("Apellido", SqlDbType.VarChar, nuevoUsuario.Apellido,command);
                conn.CreateParameter("Usuario", SqlDbType.VarChar, nuevoUsuario.Usuario1,command);
                conn.CreateParameter("Contraseña", SqlDbType.VarChar, nuevoUsuario.Pwd,command);

                int linesAffected = command.ExecuteNonQuery();
                // Any count other than 1 yields false.
                if (linesAffected == 1)
                    resultado = true;

                conexion.Close();
            }
            return resultado;
        }

        public bool ActualizarUsuarioConectado(Usuario usuario)
        {
            bool resultado = false;
            Conexion conn = Conexion.ConfigurarConexion();

            // The WHERE clause makes Id the only key, so every other field of the passed Usuario
            // overwrites the stored row.
            string cmdText = "UPDATE USUARIO SET NOMBRE=@Nombre, APELLIDO=@Apellido, USUARIO=@Usuario, PWD=@Contraseña WHERE IDUsuario = @Id";
            using (DbConnection conexion = conn.CreateConnection())
            {
                conn.SetConfigurationConnect(conexion);
                conexion.Open();

                DbCommand command = conn.CreateCommand(cmdText, conexion);

                conn.CreateParameter("Nombre", SqlDbType.VarChar, usuario.Nombre,command);
                conn.CreateParameter("Apellido", SqlDbType.VarChar, usuario.Apellido,command);
                conn.CreateParameter("Usuario", SqlDbType.VarChar, usuario.Usuario1,command);
                conn.CreateParameter("Contraseña", SqlDbType.VarChar, usuario.Pwd,command);
                conn.CreateParameter("Id", SqlDbType.Int, usuario.Id,command);

                int linesAffected = command.ExecuteNonQuery();
                // Updating Id 42 when no such row exists affects 0 rows and returns false rather
                // than throwing.
                if (linesAffected == 1)
                    resultado = true;

                conexion.Close();
            }
            return resultado;
        }

        public bool EliminarUsuarioConectado(int id)
        {
            bool resultado = false;
            Conexion conn = Conexion.ConfigurarConexion();

            string cmdText = "DELETE FROM USUARIO WHERE IDUsuario = @Id";
            using (DbConnection conexion = conn.CreateConnection())
            {
                conn.SetConfigurationConnect(conexion);
                conexion.Open();

                DbCommand command = conn.CreateCommand(cmdText, conexion);
                conn.CreateParameter("Id", SqlDbType.Int, id, command);

                // Deleting a missing id affects 0 rows and returns false, so callers cannot tell a
                // missing row from any other zero-row outcome.
                int linesAffected = command.ExecuteNonQuery();
                if (linesAffected == 1)
                    resultado = true;

                conexion.Close();
            }
            return resultado;
        }

        //Metodos Desconectados

        public DataSet ObtenerUsuariosDesconectado()
        {
            DataSet ds = new DataSet();
            Conexion conn = Conexion.ConfigurarConexion();

            string cmdText = "SELECT IDUsuario, NOMBRE, APELLIDO, USUARIO, PWD FROM USUARIO";
            using (DbConnection conexion = conn.CreateConnection())
            {
                // The connection is never opened here; DbDataAdapter.Fill opens a closed
                // connection itself and closes it again afterwards.
                conn.SetConfigurationConnect(conexion);

                DbCommand command;
                DbDataAdapter adapter;

                using (command = conn.CreateCommand(cmdText, conexion))
                {
                    adapter = conn.CreateDbAdapter(command);
                    // The rows land in a DataTable named Usuarios, which callers must use to find
                    // them in ds; with no rows it is still added, just empty.
                    adapter.Fill(ds, "Usuarios");
                }
            }
            return ds;
        }

        public bool ActualizarUsuarioDesconectado(Usuario usuario)
        {

            Conexion conn = Conexion.ConfigurarConexion();

            // Same statement and parameter binding as ActualizarUsuarioConectado, and it also runs
            // at once against an open connection.
            string cmdText = "UPDATE USUARIO SET NOMBRE=@Nombre, APELLIDO=@Apellido, USUARIO=@Usuario, PWD=@Contraseña WHERE IDUsuario = @Id";
            using (DbConnection conexion = conn.CreateConnection())
            {
                conn.SetConfigurationConnect(conexion);
                conexion.Open();

                DbCommand command;

                command = conn.CreateCommand(cmdText, conexion);
                conn.CreateParameter("Nombre", SqlDbType.VarChar, usuario.Nombre, command);
                conn.CreateParameter("Apellido", SqlDbType.VarChar, usuario.Apellido, command);
                conn.CreateParameter("Usuario", SqlDbType.VarChar, usuario.Usuario1, command);
                conn.CreateParameter("Contraseña", SqlDbType.VarChar, usuario.Pwd, command);
                conn.CreateParameter("Id", SqlDbType.Int, usuario.Id, command);

                int linesAffected = command.ExecuteNonQuery();
                // Returning inside the using block still disposes the connection before the caller
                // gets the result.
                return linesAffected == 1;
            }
        }

    }
}
