using Entities;
using System.Data;
using DAL;

namespace BLL
{
    public class Negocio
    {
        public List<Usuario> ObtenerTodosLosUsuarios()
            => DAL.UsuarioDAL.ObtenerTodosLosUsuarios();
        public bool AgregarUsuario(Usuario nuevoUsuario)
            => DAL.UsuarioDAL.AgregarUsuario(nuevoUsuario);
        public bool ModificarUsuario(Usuario usuario)
            => DAL.UsuarioDAL.ModificarUsuario(usuario);
        public bool BorrarUsuario(int id)
            => DAL.UsuarioDAL.BorrarUsuario(id);
        /// <summary>
        /// Uses UsuarioMySqlDAL rather than UsuarioDAL, so the offline data set and its write-back
        /// go through a different data class than the connected methods above.
        /// </summary>
        public DataSet ObtenerUsuariosDesconectado()
            => DAL.UsuarioMySqlDAL.ObtenerUsuarios();
        /// <summary>
        /// Writes one Usuario back through UsuarioMySqlDAL.
        /// </summary>
        public bool ActualizacionBDdesconectado(Usuario usuario)
            => DAL.UsuarioMySqlDAL.ActualizacionBDdesconectado(usuario);

    }
}
