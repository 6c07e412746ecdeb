// The scan terminal's page scripts (loaded by the server's page, 003 Components/App).

// Plays a sound file (relative to <base href="/scan-terminal/">); a missing file or a blocked autoplay is ignored.
window.playAudio = function (src) {
    try {
        const played = new Audio(src).play();
        if (played && played.catch) {
            played.catch(() => { });
        }
    } catch (e) {
    }
};

// The scanner types into the hidden input #hiddenInputCatcher and ends with Enter: the text goes to
// MainLayout.OnScanText (LayoutService.OnTextInputAction). Keys pressed while no other field has the focus are
// sent to the hidden input, so a scan lands there.
window.scanInput = {
    _ref: null,
    _bound: false,

    register: function (dotNetRef) {
        window.scanInput._ref = dotNetRef;

        const input = document.getElementById('hiddenInputCatcher');
        if (!input || window.scanInput._bound) {
            return;
        }
        window.scanInput._bound = true;

        input.addEventListener('keydown', function (e) {
            if (e.key === 'Enter') {
                e.preventDefault();
                const text = input.value;
                input.value = '';
                window.scanInput.send(text);
            }
        });

        document.addEventListener('keydown', function (e) {
            const active = document.activeElement;
            if (active === input) {
                return;
            }
            if (active && (active.tagName === 'INPUT' || active.tagName === 'TEXTAREA' || active.tagName === 'SELECT' || active.isContentEditable)) {
                return;
            }
            if (e.key.length === 1) {
                input.focus();
            }
        }, true);

        input.focus();
    },

    unregister: function () {
        window.scanInput._ref = null;
    },

    send: function (text) {
        if (text && window.scanInput._ref) {
            window.scanInput._ref.invokeMethodAsync('OnScanText', text);
        }
    }
};

// The boot screen of the page goes once Blazor has started.
document.addEventListener('DOMContentLoaded', function () {
    const observer = new MutationObserver(function () {
        if (document.querySelector('.mud-theme-provider, .mud-snackbar-provider, #connecting, .mud-popover-provider')) {
            const bootLoader = document.getElementById('boot-loader');
            if (bootLoader) {
                bootLoader.remove();
            }
            observer.disconnect();
        }
    });
    observer.observe(document.body, { childList: true, subtree: true });
});
