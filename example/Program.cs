/*
 * Command-line demo that inserts one user built from the arguments through Negocio. It then lists
 * every user twice: as Usuario objects, and as rows of the Usuarios table in the DataSet from
 * ObtenerUsuariosDesconectado.
 */
using System;
using System.Data;
using BLL;
using Entities;

namespace Example
{
    public class Program
    {
        public static void Main(string[] args)
        {
            Negocio negocio = new Negocio();
            // Needs four arguments; with fewer, indexing args throws IndexOutOfRangeException
            // before anything is inserted.
            Usuario nuevoUsuario = new Usuario() { Nombre = args[0], Apellido = args[1], Usuario1 = args[2], Pwd = args[3] };
            Console.WriteLine("AgregarUsuario: " + negocio.AgregarUsuario(nuevoUsuario));

            Console.WriteLine("ObtenerTodosLosUsuarios:");
            foreach (Usuario usuario in negocio.ObtenerTodosLosUsuarios())
            {
                Console.WriteLine($"  {usuario.Id} {usuario.Nombre} {usuario.Apellido} {usuario.Usuario1} {usuario.Pwd}");
            }

            Console.WriteLine("ObtenerUsuariosDesconectado:");
            foreach (DataRow fila in negocio.ObtenerUsuariosDesconectado().Tables["Usuarios"].Rows)
            {
                Console.WriteLine($"  {fila["IDUsuario"]} {fila["NOMBRE"]} {fila["APELLIDO"]} {fila["USUARIO"]} {fila["PWD"]}");
            }
        }
    }
}
