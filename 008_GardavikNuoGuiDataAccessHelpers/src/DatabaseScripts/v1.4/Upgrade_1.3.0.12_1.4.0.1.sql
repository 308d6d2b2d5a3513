-- No schema change from 1.3.0.12 to 1.4.0.1.
SELECT COUNT(*) FROM Version;
