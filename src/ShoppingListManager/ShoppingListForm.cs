using System.Windows.Forms;

namespace ShoppingListManager {
    public sealed class ShoppingListForm : Form {
        private bool storedLists;

        public void rx(bool stored) {
            storedLists = stored;
        }
    }
}
