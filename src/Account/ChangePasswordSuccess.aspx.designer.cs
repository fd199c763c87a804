namespace IE9test.Account {
    
    
    public partial class ChangePasswordSuccess {
    }
}
