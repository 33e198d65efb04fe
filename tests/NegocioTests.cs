/*
 * xUnit tests that run Negocio against the configured database. Each test inserts a fresh user
 * through Agregar, finds it again by its unique login in the disconnected Usuarios table, and
 * checks one operation's effect on that row.
 */
using System;
using System.Data;
using System.Linq;
using BLL;
using Entities;
using Xunit;

namespace Tests
{
    public class NegocioTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own Negocio.
        /// </summary>
        private readonly Negocio negocio = new Negocio();

        private Usuario Agregar()
        {
            // Format N gives 32 hex digits without hyphens. That makes a login unique per call, so
            // lookups never match rows left by earlier runs.
            Usuario usuario = new Usuario() { Nombre = "Ana", Apellido = "Muñoz", Usuario1 = Guid.NewGuid().ToString("N"), Pwd = "Contraseña1" };
            Assert.True(negocio.AgregarUsuario(usuario));
            // The Id assigned on insert is read back from the disconnected table; Single throws
            // unless exactly one row matches.
            usuario.Id = (int)Filas(usuario.Usuario1).Single()["IDUsuario"];
            return usuario;
        }

        private DataRow[] Filas(string usuario1)
        {
            // DataTable.Select filter with the login inside single quotes; the hex logins used
            // here contain no quote that would break it.
            return negocio.ObtenerUsuariosDesconectado().Tables["Usuarios"].Select($"USUARIO = '{usuario1}'");
        }

        [Fact]
        public void AgregarUsuario_VuelveEnObtenerTodosLosUsuarios()
        {
            Usuario usuario = Agregar();
            Assert.Single(negocio.ObtenerTodosLosUsuarios(), u => u.Id == usuario.Id && u.Usuario1 == usuario.Usuario1
                && u.Nombre == "Ana" && u.Apellido == "Muñoz" && u.Pwd == "Contraseña1");
        }

        [Fact]
        public void ObtenerUsuariosDesconectado_DevuelveLaFila()
        {
            Usuario usuario = Agregar();
            DataRow fila = Filas(usuario.Usuario1).Single();
            // ItemArray is compared in column order, so the row must hold exactly these five
            // values in this order.
            Assert.Equal(new object[] { usuario.Id, "Ana", "Muñoz", usuario.Usuario1, "Contraseña1" }, fila.ItemArray);
        }

        [Fact]
        public void ModificarUsuario_CambiaLaFila()
        {
            Usuario usuario = Agregar();
            usuario.Nombre = "Eva";
            Assert.True(negocio.ModificarUsuario(usuario));
            Assert.Equal("Eva", Filas(usuario.Usuario1).Single()["NOMBRE"]);
        }

        [Fact]
        public void ActualizacionBDdesconectado_CambiaLaFila()
        {
            Usuario usuario = Agregar();
            usuario.Pwd = "Otra";
            Assert.True(negocio.ActualizacionBDdesconectado(usuario));
            Assert.Equal("Otra", Filas(usuario.Usuario1).Single()["PWD"]);
        }

        [Fact]
        public void BorrarUsuario_EliminaLaFila()
        {
            Usuario usuario = Agregar();
            Assert.True(negocio.BorrarUsuario(usuario.Id));
            Assert.Empty(Filas(usuario.Usuario1));
        }

        [Fact]
        public void IdSinFila_DevuelveFalse()
        {
            // Id -1 is expected to match no row, so all three operations must report false.
            Usuario usuario = new Usuario() { Id = -1, Nombre = "Ana", Apellido = "Muñoz", Usuario1 = "nadie", Pwd = "x" };
            Assert.False(negocio.ModificarUsuario(usuario));
            Assert.False(negocio.BorrarUsuario(-1));
            Assert.False(negocio.ActualizacionBDdesconectado(usuario));
        }
    }
}
