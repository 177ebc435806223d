// Functions that the kiosk's components call through IJSRuntime.

// Inactivity: after a minute without a touch, click or key, the kiosk goes back to its start page.
var inactivityTimer = null;
var activityEvents = ['touchstart', 'click', 'keydown'];

function restartInactivityTimer() {
    clearTimeout(inactivityTimer);
    inactivityTimer = setTimeout(function () { Blazor.navigateTo('/'); }, 60000);
}

function setupInactivityTimer(enabled) {
    clearTimeout(inactivityTimer);
    activityEvents.forEach(function (e) { document.removeEventListener(e, restartInactivityTimer); });
    if (enabled) {
        activityEvents.forEach(function (e) { document.addEventListener(e, restartInactivityTimer); });
        restartInactivityTimer();
    }
}

// Landing banner: the settings' home images (comma-separated addresses), one after another.
var bannerTimer = null;

function changeBanner(homeimages) {
    clearInterval(bannerTimer);
    var banner = document.getElementById('banner');
    var images = (homeimages || '').split(',').map(function (s) { return s.trim(); }).filter(Boolean);
    if (!banner || images.length === 0) return;
    var index = 0;
    function show() {
        banner.style.background = 'center / cover no-repeat url("' + images[index] + '")';
        index = (index + 1) % images.length;
    }
    show();
    bannerTimer = setInterval(function () {
        if (document.body.contains(banner)) show(); else clearInterval(bannerTimer);
    }, 5000);
}

// Languages offered on the place selector; the choice is kept in the browser's storage.
var kioskLanguages = [
    { code: 'es', name: 'Español' },
    { code: 'en', name: 'English' },
    { code: 'de', name: 'Deutsch' },
    { code: 'fr', name: 'Français' }
];

function chosenLanguage() {
    return localStorage.getItem('kioskLanguage') || 'es';
}

function ShowLanguagesInPlaceSelector() {
    var div = document.getElementById('languagesDiv');
    if (!div) return;
    div.innerHTML = '';
    kioskLanguages.forEach(function (language) {
        var button = document.createElement('button');
        button.type = 'button';
        button.className = 'btn btn-light mx-2' + (language.code === chosenLanguage() ? ' border-dark border-2' : '');
        button.title = language.name;
        button.innerHTML = '<img src="/images/flags/' + language.code + '.png" width="40" height="28" alt="' + language.name + '"> ' + language.code.toUpperCase();
        button.onclick = function () {
            localStorage.setItem('kioskLanguage', language.code);
            document.documentElement.lang = language.code;
            ShowLanguagesInPlaceSelector();
        };
        div.appendChild(button);
    });
}

function HideLanguages() {
    var div = document.getElementById('languagesDiv');
    if (div) div.style.setProperty('display', 'none', 'important');
}

function ShowFlagInHome() {
    var flag = document.getElementById('homeLanguageFlag');
    if (flag) flag.src = '/images/flags/' + chosenLanguage() + '.png';
}

function ScrollToTopById(id) {
    var element = document.getElementById(id);
    if (element) element.scrollTop = 0;
}

// A message for the customer that closes itself after a few seconds.
function showError(message) {
    var box = document.createElement('div');
    box.className = 'alert alert-danger shadow fs-3 text-center position-fixed top-50 start-50 translate-middle';
    box.style.zIndex = 2000;
    box.textContent = message;
    document.body.appendChild(box);
    setTimeout(function () { box.remove(); }, 5000);
}

// Menu options: ArticleDetail reads the border back to know whether an option is chosen.
function UncheckAllCombos() {
    document.querySelectorAll('[id^="comboDiv-"]').forEach(function (element) { element.style.border = ''; });
}

function ChangeTheCombos(id, selected) {
    var element = document.getElementById(id);
    if (element) element.style.border = selected ? '3px solid rgb(220, 53, 69)' : '';
}

function PutIconInComboSquare(id) {
    var element = document.getElementById(id);
    if (element) element.innerHTML = '<i class="bi bi-check-lg fs-1 text-success"></i>';
}

function SetQuantity(value, id) {
    var element = document.getElementById(id);
    if (element) element.textContent = value;
}

function FontSizeAdapt(id) {
    var element = document.getElementById(id);
    if (!element) return;
    var size = parseFloat(getComputedStyle(element).fontSize);
    while (size > 8 && (element.scrollHeight > element.clientHeight || element.scrollWidth > element.clientWidth)) {
        size -= 1;
        element.style.fontSize = size + 'px';
    }
}
