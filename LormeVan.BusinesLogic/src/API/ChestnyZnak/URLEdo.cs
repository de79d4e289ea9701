using System.Web;

namespace LormeVan.BusinesLogic.API.ChestnyZnak
{
    /// <summary>
    /// Addresses of the marking service. They are built once at type load, so changing url or the
    /// version fields later does not change the other fields.
    /// </summary>
    public static class urlEdo
    {
        public static string _versionV3 = "v3";
        public static string _versionV4 = "v4";

        public static string url = CurrentSettings_v2.HostChz + "/api/";
        public static string urlAuth = $"{url}{_versionV3}/true-api/auth/key"; //Установка авторизованной сессии - pЗапрос данных для авторизации
        public static string urlKeySession = $"{url}{_versionV3}/true-api/auth/simpleSignIn"; //Установка авторизованной сессии, POST

        public static string urlGetExciseInfo = $"{url}{_versionV3}/true-api/cises/info"; //Получение информации о коде маркировки, POST
        public static string urlGetExciseCheck = $"{url}{_versionV4}/true-api/codes/check"; //Получение информации о коде маркировки, POST v4
        public static string urlCreateDoc = $"{url}{_versionV3}/true-api/lk/documents/create"; //Документы УОТ, POST
        public static string urlListExcises = $"{url}{_versionV4}/true-api/cises/search"; //Список кодов (с 03.06.2019 можно передавать в filter групповой код – не более 50 заданий в час, GET v4
        
        //розлив
        public static string urlTasks = $"{url}{_versionV3}/true-api/dispenser/tasks"; //Получить список заданий - GET
        /// <summary>
        /// Dispensing (tap) endpoints.
        /// </summary>
        public static string urlResults = $"{url}{_versionV3}/true-api/dispenser/results"; //Отправить отчёт о розливе - POST
    }
}
