namespace CylaRen.Models.UserRegistration
{
    /// <summary>
    /// Заявка на регистрацию пользователя
    /// </summary>
    public class UserCert
    {
    }

    /// <summary>
    /// Ответ оператора на регистрацию или ошибка запроса
    /// </summary>
    public class RegUserAnswer
    {
        public int status { get; set; }
        public string message { get; set; }
        public string error { get; set; }
    }
}
